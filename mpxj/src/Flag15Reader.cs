/*
 * Sets task flag 15 on the sal task only when the MPXJ flag is true.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Flag15Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskFlag15 value = null;
            bool b = aMPXJTask.getFlag(15);
            // A false flag leaves Flag15 null, so a TaskFlag15 is only ever created with true.
            if (b == true)
            {
                value = new sal.TaskFlag15(b);
            }
            aTask.Flag15 = value;
        }
    }
}
