/*
 * Copies the MPXJ resource's flag 18 onto the sal resource. A true flag becomes a ResourceFlag18,
 * and false stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Flag18ResourcePropertyReader : ResourcePropertyReader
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
            ResourceFlag18 lFlag18 = null;

            bool lFlag = aMPXJResource.getFlag(18);
            // Only true is represented, so a false flag clears any earlier Flag18 on the resource
            // to null.
            if (lFlag == true)
            {
                lFlag18 = new ResourceFlag18(lFlag);
            }
            aResource.Flag18 = lFlag18;
        }
    }
}
