/*
 * Copies text field 25 of an MPXJ resource onto the sal resource as a plain string.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text25ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceText25 value = default(sal.ResourceText25);
            string temp = aMPXJResource.getText(25);
            // Null and empty strings both leave the default, while whitespace-only text still
            // counts as a value.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.ResourceText25(temp);
            }
            aResource.Text25 = value;
        }
    }
}
