/*
 * Copies the MPXJ task's text 15 field onto the sal task as a TaskText15. A null or empty string
 * stores null.
 */
using System;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Text15Reader : TaskPropertyReader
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
            TaskText15 lText15 = null;

            string lText = aMPXJTask.getText(15);
            // Null and "" are both treated as absent, while whitespace-only text is not empty and
            // is kept.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lText15 = new TaskText15(lText);
            }
            aTask.Text15 = lText15;
        }
    }
}
