/*
 * Looks for a subproject file in the same folder as its parent project file. On a hit, it records
 * the found path through SetPath and returns true.
 */
using System;
using System.IO;
using sal;

namespace mpxj
{
    class ParentPathFinder : PathFinder
    {
        public override Boolean Find(String aParentPath, String aSubProjectPath)
        {
            Boolean aResult = false;
            try 
            {
                String aFolderPath = System.IO.Path.GetDirectoryName(aParentPath);
                // Only the subproject's file name is kept. For example, a parent "C:\a\main.mpp"
                // and a subproject "D:\x\sub.mpp" give the candidate "C:\a\sub.mpp".
                String aFileName = System.IO.Path.GetFileName(aSubProjectPath);
                if (String.IsNullOrEmpty(aFileName))
                {
                    return false;
                }
                aFolderPath = System.IO.Path.Combine(aFolderPath, aFileName);
                aResult = File.Exists(aFolderPath);
                if (aResult)
                {
                    // The path is recorded only when the file exists, so a failed search leaves it
                    // unchanged.
                    SetPath(aFolderPath);
                }
            }
            catch (Exception)
            {
                // Any exception from the path calls or the file check is reported as not found
                // rather than passed on.
                aResult = false;
            }
            return aResult;
        }
    }
}
