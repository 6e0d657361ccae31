/*
 * Copies the number 3 field of an MPXJ resource onto the sal resource, widening the Java Number to
 * a double.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Number3ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceNumber3 value = default(sal.ResourceNumber3);
            java.lang.Number val = aMPXJResource.getNumber(3);
            if ((val != null))
            {
                double temp = val.doubleValue();
                // Zero counts as unset here, the same as null, so 0 leaves the default.
                if ((temp != 0))
                {
                    value = new sal.ResourceNumber3(temp);
                }
            }
            aResource.Number3 = value;
        }
    }
}
