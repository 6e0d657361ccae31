/*
 * Resolves the resource of an MPXJ assignment to a Resource that has already been read. It looks
 * first among the project's own resources and then in the resource pool.
 */
using net.sf.mpxj;

namespace mpxj {

    using sal ;

    class ResourceAssignmentPropertyReader : AssignmentPropertyReader {

        public override void Read( net.sf.mpxj.ResourceAssignment aMPXJAssignment, Assignment aAssignment, Project aProject, FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset ) {
            AssignmentResource lResource = null ;

            net.sf.mpxj.Resource lMPXJResource = aMPXJAssignment.getResource() ;

            int lIDV = 0 ;

            java.lang.Integer lID = aMPXJAssignment.getResourceUniqueID() ;
            if( lID != null ) {
                lIDV = ( ( java.lang.Number )aMPXJAssignment.getResourceUniqueID() ).intValue() ;
            }

            // Both a Resource object and a nonzero resource unique ID are required. A missing or
            // zero ID leaves Resource null.
            if( ( lMPXJResource != null ) && ( lIDV != 0 ) ) {

                ResourceUniqueID lResourceUniqueID = new ResourceUniqueID( ( ( java.lang.Number )lMPXJResource.getUniqueID() ).intValue() ) ;

                Resource lRsrc = aFinderBag.ResourceFinder.Find( lResourceUniqueID ) ;
                // The pool is searched only when the project's finder has no match. If neither
                // finder matches, the AssignmentResource wraps null.
                if( lRsrc == null ) {
                    lRsrc = aFinderBag.ResourcePoolFinder.Find( lResourceUniqueID ) ;
                }

                lResource = new AssignmentResource( lRsrc ) ;

            }

            aAssignment.Resource = lResource ;

        }

    }

}
