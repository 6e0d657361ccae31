/*
 * Splits a file path into its directory, that directory's parent and the directory's last folder
 * name, all computed once in the constructor.
 */
using System;
using System.IO;

namespace mpxj
{
    class PathModel
    {
        private String _Path;
        private String _ParentPath;
        private String _LastFolder;

        public PathModel(String aPath)
        {
            // The file name is dropped first, so both helpers below work on the directory only.
            _Path = System.IO.Path.GetDirectoryName(aPath);
            _ParentPath = RemoveLastDirectory(_Path);
            _LastFolder = GetLastDirectory(_Path);
        }

        private String RemoveLastDirectory(String aPath)
        {
            String aResult = String.Empty;
            // Splitting uses only the backslash, so a directory containing no backslash gives an
            // empty parent and an empty last folder.
            int aLastTokenIndex = aPath.LastIndexOf('\\');
            if (aLastTokenIndex != -1)
            {
                // For example, "C:\Projects\Plan" becomes "C:\Projects".
                aResult = aPath.Substring(0, aLastTokenIndex);
            }
            return aResult;
        }

        private String GetLastDirectory(String aPath)
        {
            String aResult = String.Empty;
            int aLastTokenIndex = aPath.LastIndexOf('\\');
            if (aLastTokenIndex != -1)
            {
                // For example, "C:\Projects\Plan" gives "Plan". A trailing backslash would give
                // "".
                aResult = aPath.Substring(aLastTokenIndex + 1);
            }
            return aResult;
        }

        public String Path
        {
            get { return _Path; }
        }

        public String ParentPath
        {
            get { return _ParentPath; }
        }

        public String LastFolder
        {
            get { return _LastFolder; }
        }
    }
}
