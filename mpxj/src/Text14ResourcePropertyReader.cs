/*
 * Copies resource text field 14 from MPXJ onto the sal resource's Text14.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Text14ResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceText14 aValue = null;
            string aMPXJValue = aMPXJResource.getText( 14 );
            // Null and empty text both become null; any non-empty string, whitespace-only
            // included, is wrapped unchanged in ResourceText14.
            if ( aMPXJValue != null &&
                 aMPXJValue != string.Empty )
            {
               aValue = new ResourceText14( aMPXJValue );                
            }

            aResource.Text14 = aValue;
        }

        #endregion
    }
}
