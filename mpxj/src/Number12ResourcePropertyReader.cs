/*
 * Copies a resource's number 12 field onto the sal resource. A missing value or a value of exactly
 * zero leaves the property null.
 */
using sal;

namespace mpxj
{
    class Number12ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceNumber12 aPropertyValue = null;
            java.lang.Number aValue = aMPXJResource.getNumber(12);
            if (aValue != null)
            {
                double aDouble = aValue.doubleValue();
                // Zero counts as no value, so 0.0 is stored as null rather than as a
                // ResourceNumber12 of 0.
                if (aDouble != 0.0)
                {
                    aPropertyValue = new ResourceNumber12(aDouble);
                }
            }
            aResource.Number12 = aPropertyValue;
        }
    }
}
