/*
 * Copies a resource's outline code 2 onto the sal resource. A null or empty string leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class OutlineCode2ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceOutlineCode2 aPropertyValue = null;
            String aValue = aMPXJResource.getOutlineCode2();
            // Only null and "" are rejected, so a string of spaces is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new ResourceOutlineCode2(aValue);
            }
            aResource.OutlineCode2 = aPropertyValue;
        }
    }
}
