/*
 * Copies a resource's start 5 date onto the sal resource, converting the Java date through
 * JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class StartDate5ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceStartDate5 aPropertyValue = null;
            java.util.Date aValue = aMPXJResource.getStart(5);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new ResourceStartDate5(aDate.Value);
            }
            // Assigned on every call, so a resource without this date gets null.
            aResource.StartDate5 = aPropertyValue;
        }
    }
}
