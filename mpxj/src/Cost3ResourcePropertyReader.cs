/*
 * Copies the cost 3 field of an MPXJ resource onto the sal resource, widening the Java Number to a
 * double.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Cost3ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceCost3 value = default(sal.ResourceCost3);
            java.lang.Number val = aMPXJResource.getCost(3);
            if ((val != null))
            {
                double temp = val.doubleValue();
                // Zero is treated as absent, so a null cost or a cost of 0 leaves the default on
                // the resource.
                if ((temp != 0))
                {
                    value = new sal.ResourceCost3(temp);
                }
            }
            aResource.Cost3 = value;
        }
    }
}
