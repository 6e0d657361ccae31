/*
 * Copies a resource's custom start date 8 from MPXJ onto the sal resource, converting the
 * java.util.Date to a System.DateTime with JavaDate.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;

	using java.util;

	internal class StartDate8ResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceStartDate8 date = null;
			java.util.Date MPXJStartDate8 = aMPXJResource.getStart(8);
			if (MPXJStartDate8 != null) {
				JavaDate jd = new JavaDate(MPXJStartDate8);
				date = new ResourceStartDate8(jd.Value);
			}
			// Assigned in all cases, so a resource without this date ends up with null.
			aResource.StartDate8 = date;
		}
	}
}
