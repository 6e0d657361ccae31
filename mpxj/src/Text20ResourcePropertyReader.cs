/*
 * Copies a resource's text 20 field onto the sal resource. A null or empty string leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class Text20ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceText20 aPropertyValue = null;
            String aValue = aMPXJResource.getText(20);
            // Only null and "" are rejected, so a string of spaces is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new ResourceText20(aValue);
            }
            aResource.Text20 = aPropertyValue;
        }
    }
}
