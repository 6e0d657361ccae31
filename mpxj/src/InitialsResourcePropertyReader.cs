/*
 * Copies a resource's initials from MPXJ into a ResourceInitials value on the sal resource.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class InitialsResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceInitials value = null;
            string s = aMPXJResource.getInitials();
            // Null and empty strings both leave Initials null; whitespace-only text is kept.
            if (s != string.Empty && s != null)
            {
                value = new sal.ResourceInitials(s);
            }
            aResource.Initials = value;
        }
    }
}
