/*
 * Copies custom number field 17 from an MPXJ resource to the sal resource's Number17 as a double.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Number17ResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceNumber17 aValue = null;
            java.lang.Number aMPXJValue = aMPXJResource.getNumber( 17 );

            if ( aMPXJValue != null )
            {
                double doubleValue = aMPXJValue.doubleValue();
                // Zero counts as unset: 0.0 stores null, while values like -3.0 or 0.5 are wrapped
                // in ResourceNumber17.
                if ( doubleValue != 0.0 )
                {
                    aValue = new ResourceNumber17( doubleValue );
                }
            }

            aResource.Number17 = aValue;
        }

        #endregion
    }
}
