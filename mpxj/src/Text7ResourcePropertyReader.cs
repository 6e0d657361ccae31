/*
 * Copies the MPXJ resource's text 7 field onto the sal resource as a ResourceText7. Null or empty
 * text stores null.
 */
using System;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Text7ResourcePropertyReader : ResourcePropertyReader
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
            ResourceText7 lText7 = null;

            string lText = aMPXJResource.getText(7);
            // Null and the empty string are treated alike as absent, and any other text is kept as
            // it is.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lText7 = new ResourceText7(lText);
            }
            aResource.Text7 = lText7;
        }
    }
}
