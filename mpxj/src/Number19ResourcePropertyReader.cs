/*
 * Copies the number 19 field of an MPXJ resource onto the sal resource as a double taken from the
 * Java Number.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Number19ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceNumber19 value = default(sal.ResourceNumber19);
            java.lang.Number val = aMPXJResource.getNumber(19);
            if ((val != null))
            {
                double temp = val.doubleValue();
                // A null Number and a value of exactly 0 both leave the default on the resource.
                if ((temp != 0))
                {
                    value = new sal.ResourceNumber19(temp);
                }
            }
            aResource.Number19 = value;
        }
    }
}
