/*
 * Copies the MPXJ task's outline code 10 onto the sal task as a TaskOutlineCode10. A null or empty
 * string stores null.
 */
using System;

using sal;

using net.sf.mpxj;

using mpxj;

namespace mpxj
{
    internal class OutlineCode10Reader : TaskPropertyReader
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
            TaskOutlineCode10 lOutlineCode10 = null;

            string lText = aMPXJTask.getOutlineCode(10);
            // Both null and "" count as absent. A whitespace-only string such as " " is not empty,
            // so it is still stored.
            if (
                   lText != null
                   &&
                   lText != String.Empty
                ) {
                lOutlineCode10 = new TaskOutlineCode10(lText);
            }
            aTask.OutlineCode10 = lOutlineCode10;
        }
    }
}
