/*
 * Copies outline code 9 of an MPXJ resource onto the sal resource. It is read through the
 * getOutlineCode9 accessor rather than an indexed getter.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class OutlineCode9ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceOutlineCode9 value = default(sal.ResourceOutlineCode9);
            string temp = aMPXJResource.getOutlineCode9();
            // Null or empty text leaves the default on the resource.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.ResourceOutlineCode9(temp);
            }
            aResource.OutlineCode9 = value;
        }
    }
}
