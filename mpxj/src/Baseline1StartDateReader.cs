/*
 * Copies a task's first baseline start date from the MPXJ task onto the sal task, converting the
 * java.util.Date to a System.DateTime through JavaDate.
 */
using mpxj;

namespace mpxj {
	using sal;

	using System;
	using net.sf.mpxj;
	using java.util;

	internal class Baseline1StartDateReader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskBaseline1StartDate baseline1StartDate = null;
			java.util.Date MPXJBaseline1StartDate = aMPXJTask.getBaselineStart(1);
			if (MPXJBaseline1StartDate != null) {
				System.DateTime asDateTime = new JavaDate(MPXJBaseline1StartDate).Value;
				baseline1StartDate = new TaskBaseline1StartDate(asDateTime);
			}

			// Assigned whether or not a date was found, so a missing source date overwrites any
			// earlier value with null.
			aTask.Baseline1StartDate = baseline1StartDate;
		}
	}
}
