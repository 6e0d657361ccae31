/*
 * Copies custom start date 6 of an MPXJ resource through JavaDate into a ResourceStartDate6 on the
 * sal resource.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class StartDate6ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceStartDate6 value = null;
            java.util.Date initialDate = aMPXJResource.getStart(6);
            // Only a null date leaves StartDate6 null on the resource; every non-null date is
            // kept.
            if (initialDate != null)
            {
                JavaDate date = new JavaDate(initialDate);
                value = new sal.ResourceStartDate6(date.Value);
            }
            aResource.StartDate6 = value;
        }
    }
}
