/*
 * Copies a resource's unnumbered baseline cost, read with the parameterless getter, onto the sal
 * resource. A missing cost or a cost of exactly zero leaves the property null.
 */
using sal;

namespace mpxj
{
    class BaselineCostResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceBaselineCost aPropertyValue = null;
            java.lang.Number aValue = aMPXJResource.getBaselineCost();
            if (aValue != null)
            {
                double aValueDouble = aValue.doubleValue();
                // Zero counts as no value, so a cost of 0.0 is stored as null.
                if (aValueDouble != 0.0)
                {
                    aPropertyValue = new ResourceBaselineCost(aValueDouble);
                }
            }
            aResource.BaselineCost = aPropertyValue;
        }
    }
}
