/*
 * Copies flag 2 of an MPXJ resource onto the sal resource. The flag is read as a primitive bool,
 * so no null check is needed.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Flag2ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceFlag2 value = default(sal.ResourceFlag2);
            bool temp = aMPXJResource.getFlag(2);
            // False leaves the default in place; only true is wrapped.
            if (temp)
            {
                value = new sal.ResourceFlag2(temp);
            }
            aResource.Flag2 = value;
        }
    }
}
