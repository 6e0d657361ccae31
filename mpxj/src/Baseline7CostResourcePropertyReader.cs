/*
 * Copies a resource's baseline 7 cost from the MPXJ resource onto the sal resource. A missing cost
 * or a cost of exactly zero leaves the property null.
 */
using sal;

namespace mpxj
{
    class Baseline7CostResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceBaseline7Cost aPropertyValue = null;
            java.lang.Number aValue = aMPXJResource.getBaselineCost(7);
            if (aValue != null)
            {
                double aValueDouble = aValue.doubleValue();                
                // Zero counts as no value, so a cost of 0.0 is stored as null rather than as a
                // ResourceBaseline7Cost of 0.
                if (aValueDouble != 0.0)
                {
                    aPropertyValue = new ResourceBaseline7Cost(aValueDouble);
                }
            }
            aResource.Baseline7Cost = aPropertyValue;
        }
    }
}
