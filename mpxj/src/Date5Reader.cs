/*
 * Copies the MPXJ task's date 5 field onto the sal task. JavaDate converts it to System.DateTime,
 * and null is stored when no date is set.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Date5Reader : TaskPropertyReader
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
            TaskDate5 lDate5 = null;

            java.util.Date lJavaDate = aMPXJTask.getDate(5);
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lDate5 = new TaskDate5(lJavaDateWrapper.Value);
            }
            // The assignment always runs, so a task without date 5 ends up with a null Date5.
            aTask.Date5 = lDate5;
        }
    }
}
