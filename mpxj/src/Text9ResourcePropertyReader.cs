/*
 * Copies a resource's text 9 field onto the sal resource. A null or empty string leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class Text9ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceText9 aPropertyValue = null;
            String aValue = aMPXJResource.getText(9);
            // Only null and "" are rejected, so a string of spaces is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new ResourceText9(aValue);
            }
            aResource.Text9 = aPropertyValue;
        }
    }
}
