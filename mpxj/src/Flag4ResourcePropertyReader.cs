/*
 * Copies resource flag 4 from an MPXJ resource to the sal resource's Flag4.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Flag4ResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceFlag4 aValue = null;
            bool boolValue = aMPXJResource.getFlag( 4 );
            // Only a true flag produces a ResourceFlag4; false assigns null, replacing any Flag4
            // previously set on the resource.
            if ( boolValue )
            {
               aValue = new ResourceFlag4( boolValue );                
            }

            aResource.Flag4 = aValue;
        }

        #endregion
    }
}
