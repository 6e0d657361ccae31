/*
 * Copies a resource's text 29 field onto the sal resource. A null or empty string leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class Text29ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceText29 aPropertyValue = null;
            String aValue = aMPXJResource.getText(29);
            // Only null and "" are rejected, so a string of spaces is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new ResourceText29(aValue);
            }
            aResource.Text29 = aPropertyValue;
        }
    }
}
