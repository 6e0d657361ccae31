/*
 * Copies baseline cost 9 of an MPXJ resource onto the sal resource, storing it only when the
 * source is present and nonzero.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class Baseline9CostResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceBaseline9Cost resBaselineCost9 = null;

			double b9Cost = 0.0;
			Number b9dCost = aMPXJResource.getBaselineCost(9);
			if (b9dCost != null) {
				b9Cost = b9dCost.doubleValue();
				// Zero counts as no cost: 0.0 leaves the property null, while 40.0 is wrapped in a
				// ResourceBaseline9Cost.
				if (b9Cost != 0) {
					resBaselineCost9 = new ResourceBaseline9Cost(b9dCost.doubleValue());
				}
			}

			aResource.Baseline9Cost = resBaselineCost9;
		}
	}
}
