/*
 * Copies a resource's percent work complete from MPXJ to the sal resource's PercentWorkComplete,
 * as an integer.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class PercentWorkCompleteResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourcePercentWorkComplete aValue = null;
            java.lang.Number aMPXJValue = aMPXJResource.getPercentWorkComplete();
            if ( aMPXJValue != null )
            {
                // The fraction is discarded before the zero test: 0.7 becomes 0 and is stored as
                // null, while 50.5 becomes 50 and is wrapped.
                int intValue = aMPXJValue.intValue();
                if ( intValue != 0 )
                {
                    aValue = new ResourcePercentWorkComplete( intValue );
                }
            }

            aResource.PercentWorkComplete = aValue;
        }

        #endregion
    }
}
