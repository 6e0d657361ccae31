/*
 * Copies the MPXJ resource's over-allocation state onto the sal resource. A true value creates a
 * ResourceOverallocated, and false stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class OverallocatedResourcePropertyReader : ResourcePropertyReader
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
            ResourceOverallocated lOverallocated = null;

            bool lFlag = aMPXJResource.getOverAllocated();
            // Only true is represented, so a resource that is not overallocated ends up with a
            // null Overallocated.
            if (lFlag == true)
            {
                lOverallocated = new ResourceOverallocated(lFlag);
            }
            aResource.Overallocated = lOverallocated;
        }
    }
}
