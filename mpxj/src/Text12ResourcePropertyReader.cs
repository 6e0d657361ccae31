/*
 * Copies a resource's text 12 field onto the sal resource. A null or empty string leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class Text12ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceText12 aPropertyValue = null;
            String aValue = aMPXJResource.getText(12);
            // Only null and "" are rejected, so a string of spaces is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new ResourceText12(aValue);
            }
            aResource.Text12 = aPropertyValue;
        }
    }
}
