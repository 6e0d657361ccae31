/*
 * Copies the MPXJ task's outline code 3 onto the sal task as a TaskOutlineCode3. Null or empty
 * text stores null.
 */
using System;

using sal;

using mpxj;
using net.sf.mpxj;

namespace mpxj
{
    internal class OutlineCode3Reader : TaskPropertyReader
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
            TaskOutlineCode3 lOutlineCode3 = null;

            string lText = aMPXJTask.getOutlineCode(3);
            // Null and the empty string are both treated as no code, while any other text,
            // whitespace included, is kept.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lOutlineCode3 = new TaskOutlineCode3(lText);
            }
            aTask.OutlineCode3 = lOutlineCode3;
        }
    }
}
