/*
 * Copies custom cost field 1 from an MPXJ resource to the sal resource's Cost1, as a ResourceCost1
 * built from the number's double value.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Cost1ResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceCost1 aValue = null;
            java.lang.Number aMPXJValue = aMPXJResource.getCost( 1 );
            if ( aMPXJValue != null )
            {
                double doubleValue = aMPXJValue.doubleValue();
                // Only exact zero is dropped; negative amounts and small ones such as 0.01 are
                // wrapped unchanged.
                if ( doubleValue != 0.0 )
                {
                    aValue = new ResourceCost1( doubleValue );
                }
            }

            aResource.Cost1 = aValue;
        }

        #endregion
    }
}
