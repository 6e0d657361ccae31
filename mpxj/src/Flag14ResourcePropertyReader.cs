/*
 * Copies resource flag 14 from MPXJ to the sal resource, storing a ResourceFlag14 only when the
 * flag is true.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.lang;

	internal class Flag14ResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceFlag14 resFlag14 = null;
			bool MPXJFlag14 = aMPXJResource.getFlag(14);
			// A false flag becomes null, so on the sal side null stands for both false and unset.
			if (MPXJFlag14) {
				resFlag14 = new ResourceFlag14(MPXJFlag14);
			}
			aResource.Flag14 = resFlag14;
		}
	}
}
