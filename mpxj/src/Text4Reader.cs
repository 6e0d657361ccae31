/*
 * Copies the MPXJ task's text 4 field onto the sal task as a TaskText4. A null or empty string
 * stores null.
 */
using System;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Text4Reader : TaskPropertyReader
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
            TaskText4 lText4 = null;

            string lText = aMPXJTask.getText(4);
            // Null and "" both mean no text, while whitespace-only strings are not empty and are
            // kept.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lText4 = new TaskText4(lText);
            }
            aTask.Text4 = lText4;
        }
    }
}
