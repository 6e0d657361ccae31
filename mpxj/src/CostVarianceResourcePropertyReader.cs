/*
 * Moves a resource's cost variance from MPXJ to the sal resource, storing a ResourceCostVariance
 * for any non-zero amount and null otherwise.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class CostVarianceResourcePropertyReader: ResourcePropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceCostVariance aValue = null;
            java.lang.Number aMPXJValue = aMPXJResource.getCostVariance();
            if ( aMPXJValue != null )
            {
                double doubleValue = aMPXJValue.doubleValue();
                // Variances may be negative: -250.0 passes this test and is kept, whereas 0.0
                // clears CostVariance to null.
                if ( doubleValue != 0.0 )
                {
                    aValue = new ResourceCostVariance( doubleValue );
                }
            }

            aResource.CostVariance = aValue;
        }

        #endregion
    }
}
