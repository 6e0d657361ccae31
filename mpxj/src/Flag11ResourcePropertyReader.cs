/*
 * Copies a resource's flag 11 onto the sal resource. Only a true flag is stored, and false leaves
 * the property null.
 */
using sal;

namespace mpxj
{
    class Flag11ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceFlag11 aPropertyValue = null;
            bool aValue = aMPXJResource.getFlag(11);
            // False and unset end up the same, as null, so a ResourceFlag11 only ever holds true.
            if (aValue)
            {
                aPropertyValue = new ResourceFlag11(aValue);
            }
            aResource.Flag11 = aPropertyValue;
        }
    }
}
