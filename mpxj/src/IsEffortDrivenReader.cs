/*
 * Copies the MPXJ task's effort-driven setting onto the sal task. True creates a
 * TaskIsEffortDriven, and false leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class IsEffortDrivenReader : TaskPropertyReader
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
            TaskIsEffortDriven lIsEffortDriven = null;

            bool lFlag = aMPXJTask.getEffortDriven();
            // False is represented by null rather than by a false-valued property object.
            if (lFlag == true)
            {
                lIsEffortDriven = new TaskIsEffortDriven(lFlag);
            }
            aTask.IsEffortDriven = lIsEffortDriven;
        }
    }
}
