/*
 * Copies a task's custom cost 1 from MPXJ onto the sal task, leaving it null when the value is
 * missing or zero.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class Cost1Reader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskCost1 cost1 = null;

			double MPXJCost1 = 0.0;
			Number MPXJCost1_1 = aMPXJTask.getCost(1);
			if (MPXJCost1_1 != null) {
				MPXJCost1 = MPXJCost1_1.doubleValue();
				// Zero is treated as unset, so 0.0 yields null and 99.5 yields a TaskCost1.
				if (MPXJCost1 != 0.0) {
				cost1 = new TaskCost1(MPXJCost1);
				}
			}

			aTask.Cost1 = cost1;
		}
	}
}
