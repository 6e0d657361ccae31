/*
 * Stores the caller-supplied file name on the sal project header, wrapped as a sal.File.FileName.
 * The MPXJ project and header arguments are not consulted.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class FileNameProjectHeaderPropertyReader : ProjectHeaderPropertyReader
    {
        public override
            void Read(string aFileName, ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag)
        {

            sal.ProjectHeaderFileName fPropertyValue = null;

            // if + new keyword
            if (aFileName != string.Empty)
            {
                // Reached for any name other than the empty string; an empty name leaves the
                // header's FileName null.
                sal.File.FileName valueFileName = new sal.File.FileName(aFileName);
                fPropertyValue = new sal.ProjectHeaderFileName(valueFileName);
            }

            aHeader.FileName = fPropertyValue;
        }
    }
}
