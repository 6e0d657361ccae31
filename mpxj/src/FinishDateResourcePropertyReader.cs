/*
 * Copies a resource's unnumbered finish date, read with the parameterless getter, onto the sal
 * resource through JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class FinishDateResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceFinishDate aPropertyValue = null;
            java.util.Date aValue = aMPXJResource.getFinish();
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new ResourceFinishDate(aDate.Value);
            }
            // Assigned on every call, so a resource without a finish date gets null.
            aResource.FinishDate = aPropertyValue;
        }
    }
}
