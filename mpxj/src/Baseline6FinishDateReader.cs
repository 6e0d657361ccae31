/*
 * Copies a task's sixth baseline finish date from MPXJ onto the sal task, converting the
 * java.util.Date to a System.DateTime with JavaDate.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.util;

	internal class Baseline6FinishDateReader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskBaseline6FinishDate baseline6FinishDate = null;
			java.util.Date MPXJBaseline6FinishDate = aMPXJTask.getBaselineFinish(6);
			if (MPXJBaseline6FinishDate != null) {
				System.DateTime asDateTime = new JavaDate(MPXJBaseline6FinishDate).Value;
				baseline6FinishDate = new TaskBaseline6FinishDate(asDateTime);
			}

			// Always assigned, so a task without this date gets null in place of any previous
			// value.
			aTask.Baseline6FinishDate = baseline6FinishDate;
		}
	}
}
