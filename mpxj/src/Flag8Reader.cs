/*
 * Copies the MPXJ task's flag 8 onto the sal task. A true flag becomes a TaskFlag8, and false
 * stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Flag8Reader : TaskPropertyReader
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
            TaskFlag8 lFlag8 = null;

            bool lFlag = aMPXJTask.getFlag(8);
            // Only true is kept, so false and unset both end up as a null Flag8.
            if (lFlag == true)
            {
                lFlag8 = new TaskFlag8(lFlag);
            }
            aTask.Flag8 = lFlag8;
        }
    }
}
