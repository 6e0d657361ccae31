/*
 * Copies text field 5 of an MPXJ resource onto the sal resource.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text5ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceText5 value = default(sal.ResourceText5);
            string temp = aMPXJResource.getText(5);
            // An empty string is treated the same as null and leaves the default.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.ResourceText5(temp);
            }
            aResource.Text5 = value;
        }
    }
}
