/*
 * Copies a resource's cost 6 field onto the sal resource. A missing value or a value of exactly
 * zero leaves the property null.
 */
using sal;

namespace mpxj
{
    class Cost6ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceCost6 aPropertyValue = null;
            java.lang.Number aValue = aMPXJResource.getCost(6);
            if (aValue != null)
            {
                double aValueDouble = aValue.doubleValue();
                // Zero counts as no value, so a cost of 0.0 is stored as null rather than as a
                // ResourceCost6 of 0.
                if (aValueDouble != 0.0)
                {
                    aPropertyValue = new ResourceCost6(aValueDouble);
                }
            }
            aResource.Cost6 = aPropertyValue;
        }
    }
}
