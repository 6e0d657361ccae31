/*
 * Copies the MPXJ resource's start 3 field onto the sal resource as a ResourceStartDate3. JavaDate
 * converts the date, and null is stored when none is set.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class StartDate3ResourcePropertyReader : ResourcePropertyReader
    {
        public override void
        Read(
                net.sf.mpxj.Resource aMPXJResource,
                sal.Resource aResource,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            ResourceStartDate3 lStartDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJResource.getStart(3);
            
            // The check guards JavaDate, which reads calendar fields from the date it is given.
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lStartDate = new ResourceStartDate3(lJavaDateWrapper.Value);
            }
            aResource.StartDate3 = lStartDate;
        }
    }
}
