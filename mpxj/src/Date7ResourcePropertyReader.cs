/*
 * Copies a resource's date 7 field onto the sal resource, converting the Java date through
 * JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class Date7ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceDate7 aPropertyValue = null;
            java.util.Date aValue = aMPXJResource.getDate(7);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new ResourceDate7(aDate.Value);
            }
            // Assigned on every call, so a resource without this date gets null.
            aResource.Date7 = aPropertyValue;
        }
    }
}
