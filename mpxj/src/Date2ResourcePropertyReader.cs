/*
 * Copies the MPXJ resource's date 2 field onto the sal resource as a ResourceDate2. The Java date
 * is converted via JavaDate, and an absent date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Date2ResourcePropertyReader : ResourcePropertyReader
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
            ResourceDate2 lDate2 = null;

            java.util.Date lJavaDate = aMPXJResource.getDate(2);
            
            // The check guards JavaDate, which reads calendar fields from the date it is given.
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lDate2 = new ResourceDate2(lJavaDateWrapper.Value);
            }
            aResource.Date2 = lDate2;
        }
    }
}
