/*
 * Copies the MPXJ resource's start 10 field onto the sal resource as a ResourceStartDate10.
 * JavaDate converts it to System.DateTime, and a missing date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class StartDate10ResourcePropertyReader : ResourcePropertyReader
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
            ResourceStartDate10 lStartDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJResource.getStart(10);
            
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lStartDate = new ResourceStartDate10(lJavaDateWrapper.Value);
            }
            // The assignment always runs, so a resource without start 10 ends up with a null
            // StartDate10.
            aResource.StartDate10 = lStartDate;
        }
    }
}
