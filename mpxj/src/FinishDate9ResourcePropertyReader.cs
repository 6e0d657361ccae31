/*
 * Copies custom finish date 9 from an MPXJ resource onto the sal resource's FinishDate9 through
 * JavaDate.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class FinishDate9ResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceFinishDate9 aValue = null;
            java.util.Date mpxjDate = aMPXJResource.getFinish( 9 );
            // Any non-null date is kept without further checks; a null one leaves FinishDate9 null
            // after this call.
            if ( mpxjDate != null )
            {
                JavaDate aNetDate = new JavaDate( mpxjDate );
                aValue = new ResourceFinishDate9( aNetDate.Value );
            }

            aResource.FinishDate9 = aValue;
        }

        #endregion
    }
}
