/*
 * Copies the number 20 field of an MPXJ resource onto the sal resource, converting the Java Number
 * with doubleValue.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Number20ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceNumber20 value = default(sal.ResourceNumber20);
            java.lang.Number val = aMPXJResource.getNumber(20);
            if ((val != null))
            {
                double temp = val.doubleValue();
                if ((temp != 0))
                {
                    value = new sal.ResourceNumber20(temp);
                }
            }
            // Assigned on every call, so a null or zero source replaces any earlier value on the
            // resource with the default.
            aResource.Number20 = value;
        }
    }
}
