/*
 * Copies baseline cost 3 of an MPXJ resource onto the sal resource, leaving the property null when
 * the source value is null or zero.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class Baseline3CostResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceBaseline3Cost resBaselineCost3 = null;

			double b3Cost = 0.0;
			Number b3dCost = aMPXJResource.getBaselineCost(3);
			if (b3dCost != null) {
				b3Cost = b3dCost.doubleValue();
				// Zero is treated like an absent cost: 0.0 leaves resBaselineCost3 null, while
				// 12.5 is wrapped.
				if (b3Cost != 0) {
					resBaselineCost3 = new ResourceBaseline3Cost(b3dCost.doubleValue());
				}
			}

			aResource.Baseline3Cost = resBaselineCost3;
		}
	}
}
