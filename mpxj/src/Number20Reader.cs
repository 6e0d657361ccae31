/*
 * Copies a task's custom number 20 from MPXJ onto the sal task, storing it only when the value is
 * present and nonzero.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class Number20Reader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskNumber20 number20 = null;

			double MPXJNumber20 = 0.0;
			Number MPXJNumber20_1 = aMPXJTask.getNumber(20);
			if (MPXJNumber20_1 != null) {
				MPXJNumber20 = MPXJNumber20_1.doubleValue();
				// Zero counts as unset, so 0.0 yields null while -3.0 and 7.25 are both stored.
				if (MPXJNumber20 != 0.0) {
				number20 = new TaskNumber20(MPXJNumber20);
				}
			}

			aTask.Number20 = number20;
		}
	}
}
