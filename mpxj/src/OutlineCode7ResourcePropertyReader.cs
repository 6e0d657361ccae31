/*
 * Copies outline code 7 of an MPXJ resource onto the sal resource's OutlineCode7.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class OutlineCode7ResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceOutlineCode7 aValue = null;
            string aMPXJValue = aMPXJResource.getOutlineCode7();
            // Both null and the empty string store null. C# string != compares by value, so any
            // empty instance matches, while a single space is kept.
            if ( aMPXJValue != null &&
                 aMPXJValue != string.Empty )
            {
               aValue = new ResourceOutlineCode7( aMPXJValue );                
            }

            aResource.OutlineCode7 = aValue;
        }

        #endregion
    }
}
