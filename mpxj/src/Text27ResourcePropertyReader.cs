/*
 * Copies the MPXJ resource's text 27 field onto the sal resource as a ResourceText27. A null or
 * empty string leaves the property null.
 */
using System;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Text27ResourcePropertyReader : ResourcePropertyReader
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
            ResourceText27 lText27 = null;

            string lText = aMPXJResource.getText(27);
            // Only null and "" are dropped, so a string of spaces is still stored.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lText27 = new ResourceText27(lText);
            }
            aResource.Text27 = lText27;
        }
    }
}
