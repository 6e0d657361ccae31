/*
 * Copies the MPXJ task's flag 16 onto the sal task. Only a true flag creates a TaskFlag16; false
 * leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Flag16Reader : TaskPropertyReader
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
            TaskFlag16 lFlag16 = null;

            bool lFlag = aMPXJTask.getFlag(16);
            // False and unset are not told apart, so false is stored as null rather than as a
            // false flag.
            if (lFlag == true)
            {
                lFlag16 = new TaskFlag16(lFlag);
            }
            aTask.Flag16 = lFlag16;
        }
    }
}
