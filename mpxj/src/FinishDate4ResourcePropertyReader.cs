/*
 * Copies a resource's finish 4 date onto the sal resource, converting the Java date through
 * JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class FinishDate4ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceFinishDate4 aPropertyValue = null;
            java.util.Date aValue = aMPXJResource.getFinish(4);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new ResourceFinishDate4(aDate.Value);
            }
            // Assigned on every call, so a resource without this date gets null.
            aResource.FinishDate4 = aPropertyValue;
        }
    }
}
