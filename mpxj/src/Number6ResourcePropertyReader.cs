/*
 * Copies a resource's number 6 field onto the sal resource. A missing value or a value of exactly
 * zero leaves the property null.
 */
using sal;

namespace mpxj
{
    class Number6ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceNumber6 aPropertyValue = null;
            java.lang.Number aValue = aMPXJResource.getNumber(6);
            if (aValue != null)
            {
                double aDouble = aValue.doubleValue();
                // Zero counts as no value, so 0.0 is stored as null rather than as a
                // ResourceNumber6 of 0.
                if (aDouble != 0.0)
                {
                    aPropertyValue = new ResourceNumber6(aDouble);
                }
            }
            aResource.Number6 = aPropertyValue;
        }
    }
}
