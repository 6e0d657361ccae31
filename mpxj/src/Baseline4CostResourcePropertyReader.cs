/*
 * Copies the resource's baseline 4 cost from the MPXJ resource onto the sal resource, leaving it
 * null when MPXJ has no cost or the cost is zero.
 */
using net.sf.mpxj;

namespace mpxj
{
    class Baseline4CostResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(
            Resource aMPXJResource,
            sal.Resource aResource,
            ProjectFile aMPXJProjectFile,
            sal.Project aProject,
            sal.FinderBag aFinderBag)
        {
            sal.ResourceBaseline4Cost sALBaseline4Cost = null;
            java.lang.Number mPXjResourceCost = aMPXJResource.getBaselineCost(4);
            if (mPXjResourceCost != null)
            {
                double mPXjResourceCostNumber = mPXjResourceCost.doubleValue();
                // A cost of exactly 0 counts as absent: 0.0 gives null, while 12.5 gives a
                // ResourceBaseline4Cost of 12.5.
                if (mPXjResourceCostNumber != 0)
                {
                    sALBaseline4Cost = new sal.ResourceBaseline4Cost(mPXjResourceCostNumber);
                }
            }
            // Assigned in every case, so an absent or zero cost clears any earlier value on
            // aResource.
            aResource.Baseline4Cost = sALBaseline4Cost;
        }
    }
}
