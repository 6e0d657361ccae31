/*
 * Copies text field 17 of an MPXJ resource onto the sal resource.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text17ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceText17 value = default(sal.ResourceText17);
            string temp = aMPXJResource.getText(17);
            // Only non-null, non-empty text creates a value; a null or "" field leaves the
            // default.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.ResourceText17(temp);
            }
            aResource.Text17 = value;
        }
    }
}
