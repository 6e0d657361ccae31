/*
 * Copies flag 16 of an MPXJ resource onto the sal resource.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Flag16ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceFlag16 value = default(sal.ResourceFlag16);
            bool temp = aMPXJResource.getFlag(16);
            // A false flag is treated as unset and gets the default instead of a value holding
            // false. True is the only value this reader stores.
            if (temp)
            {
                value = new sal.ResourceFlag16(temp);
            }
            aResource.Flag16 = value;
        }
    }
}
