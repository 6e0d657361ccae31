/*
 * Copies the MPXJ task's flag 1 onto the sal task. True creates a TaskFlag1, and false leaves the
 * property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Flag1Reader : TaskPropertyReader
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
            TaskFlag1 lFlag1 = null;

            bool lFlag = aMPXJTask.getFlag(1);
            // False is stored as null, so the sal task never holds a flag whose value is false.
            if (lFlag == true)
            {
                lFlag1 = new TaskFlag1(lFlag);
            }
            aTask.Flag1 = lFlag1;
        }
    }
}
