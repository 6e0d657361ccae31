/*
 * Accepts the subproject path as given when a file exists there, recording it with SetPath.
 */
using System.IO;

namespace mpxj
{
    internal class GivenPathFinder : PathFinder
    {
        override public bool Find(string aParentPath, string aSubProjectPath)
        {
            // The parent path is ignored, and nothing is recorded when no file exists.
            bool rFound = File.Exists(aSubProjectPath);
            if (rFound)
            {
                SetPath(aSubProjectPath);
            }
            return rFound;
        }
    }
}
