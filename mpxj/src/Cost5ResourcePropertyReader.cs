/*
 * Copies a resource's custom cost 5 from MPXJ onto the sal resource, storing it only when the
 * source number is present and nonzero.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class Cost5ResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceCost5 cost5 = null;

			double MPXJCost5 = 0.0;
			Number MPXJCost5_1 = aMPXJResource.getCost(5);
			if (MPXJCost5_1 != null) {
				MPXJCost5 = MPXJCost5_1.doubleValue();
				// A cost of exactly 0.0 is treated as absent, so the sal property becomes null.
				if (MPXJCost5 != 0.0) {
					cost5 = new ResourceCost5(MPXJCost5);
				}
			}

			aResource.Cost5 = cost5;
		}
	}
}
