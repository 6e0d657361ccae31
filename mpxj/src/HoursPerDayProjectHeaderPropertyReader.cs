/*
 * Derives the project's hours per day from the MPXJ header's minutes per day and stores the result
 * on the sal project header.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;


	internal class HoursPerDayProjectHeaderPropertyReader : ProjectHeaderPropertyReader {
		public override void Read(string aFileName, ProjectFile aMPXJProjectFile, Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, FinderBag aFinderBag) {
			ProjectHeaderHoursPerDay hoursperDay = null;

			java.lang.Number MPXJMinPerDay = aMPXJHeader.getMinutesPerDay();
			if (MPXJMinPerDay != null) {
				// Minutes are divided by 60, so 480 becomes 8.0 hours; a zero value is kept rather
				// than turned into null.
				hoursperDay = new ProjectHeaderHoursPerDay((MPXJMinPerDay.doubleValue()) / 60);
			}

			aHeader.HoursPerDay = hoursperDay;
		}
	}
}
