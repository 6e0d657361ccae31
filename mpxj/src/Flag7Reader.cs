/*
 * Sets task flag 7 on the sal task only when the MPXJ flag is true.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Flag7Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskFlag7 value = null;
            bool b = aMPXJTask.getFlag(7);
            // A false flag leaves Flag7 null, so a TaskFlag7 is only ever created with true.
            if (b == true)
            {
                value = new sal.TaskFlag7(b);
            }
            aTask.Flag7 = value;
        }
    }
}
