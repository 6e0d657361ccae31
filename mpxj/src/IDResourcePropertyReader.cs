/*
 * Copies the MPXJ resource's ID onto the sal resource as a ResourceID built from its int value. A
 * null ID leaves the property null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class IDResourcePropertyReader : ResourcePropertyReader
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
            ResourceID lID = null;

            java.lang.Integer lIntegerNumber = aMPXJResource.getID();
            if (lIntegerNumber != null)
            {
                // The Java Integer is read through its Number view to get the primitive int passed
                // to ResourceID.
                lID = new ResourceID(((java.lang.Number) lIntegerNumber).intValue());
            }
            aResource.ID = lID;
        }
    }
}
