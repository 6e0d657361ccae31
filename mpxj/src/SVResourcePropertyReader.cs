/*
 * Copies a resource's SV value from MPXJ onto the sal resource, storing it only when the number is
 * present and nonzero.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class SVResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceSV sv = null;
			Number MPXJ = aMPXJResource.getSV();
			if (MPXJ != null) {
				double asDouble = MPXJ.doubleValue();
				// Zero is treated as absent, so 0.0 leaves sv null and the property is cleared.
				if (asDouble != 0.0) sv = new ResourceSV(asDouble);
			}
			aResource.SV = sv;
		}
	}
}
