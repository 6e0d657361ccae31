/*
 * Copies a resource's actual cost from the MPXJ resource onto the sal resource, wrapped in a typed
 * ResourceActualCost value.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class ActualCostResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceActualCost value = null;
            java.lang.Number num = aMPXJResource.getActualCost();
            // A missing cost and a cost of exactly 0.0 both leave ActualCost null, so no
            // zero-valued object is ever stored.
            if (num != null)
            {
                double d = num.doubleValue();
                if (d != 0.0)
                {
                    value = new sal.ResourceActualCost(d);
                }
            }
            aResource.ActualCost = value;
        }
    }
}
