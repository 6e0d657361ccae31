/*
 * Copies a resource's GUID onto the sal resource as an upper-cased string. A missing GUID leaves
 * the property null.
 */
using System;
using sal;

namespace mpxj
{
    class GUIDResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceGUID aPropertyValue = null;
            java.util.UUID aValue = aMPXJResource.getGUID();
            if (aValue != null)
            {
                // Upper-casing gives the stored text one letter case, so hex digits a to f appear
                // as A to F.
                aPropertyValue = new ResourceGUID(aValue.ToString().ToUpper());
            }
            aResource.GUID = aPropertyValue;
        }
    }
}
