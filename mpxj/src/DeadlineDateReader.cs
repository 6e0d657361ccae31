/*
 * Copies a task's deadline from MPXJ onto the sal task, converting the java.util.Date into a
 * System.DateTime through JavaDate.
 */
using mpxj;

namespace mpxj {
	using sal;

	using java.util;
	using net.sf.mpxj;
	using System;

	internal class DeadlineDateReader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskDeadlineDate deadlineDate = null;
			java.util.Date MPXJDeadlineDate = aMPXJTask.getDeadline();
			if (MPXJDeadlineDate != null) {
				System.DateTime asDateTime = new JavaDate(MPXJDeadlineDate).Value;
				deadlineDate = new TaskDeadlineDate(asDateTime);
			}

			// Set even when no deadline exists, so the sal task then holds null.
			aTask.DeadlineDate = deadlineDate;
		}
	}
}
