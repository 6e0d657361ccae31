/*
 * Copies the MPXJ resource's creation date onto the sal resource as a ResourceCreatedDate.
 * JavaDate converts the date to System.DateTime, and a missing date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class CreatedDateResourcePropertyReader : ResourcePropertyReader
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
            ResourceCreatedDate lCreatedDate = null;

            java.util.Date lJavaDate = aMPXJResource.getCreationDate();
            
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lCreatedDate = new ResourceCreatedDate(lJavaDateWrapper.Value);
            }
            // The assignment is unconditional, so a resource with no creation date ends up with
            // CreatedDate cleared to null.
            aResource.CreatedDate = lCreatedDate;
        }
    }
}
