/*
 * Copies custom text field 13 of an MPXJ resource into a ResourceText13 on the sal resource.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Text13ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceText13 value = null;
            string s = aMPXJResource.getText(13);
            // Null and empty strings both leave Text13 null; whitespace-only text is kept.
            if (s != null && s != string.Empty)
            {
                value = new sal.ResourceText13(s);
            }
            aResource.Text13 = value;
        }
    }
}
