/*
 * Copies the MPXJ task's text 26 field onto the sal task as a TaskText26. A null or empty string
 * stores null.
 */
using System;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Text26Reader : TaskPropertyReader
    {
        public override void
        Read(
                net.sf.mpxj.Task aMPXJTask,
                sal.Task aTask,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            TaskText26 lText26 = null;

            string lText = aMPXJTask.getText(26);
            // Null and "" both count as no text, and any other string, including whitespace, is
            // kept.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lText26 = new TaskText26(lText);
            }
            aTask.Text26 = lText26;
        }
    }
}
