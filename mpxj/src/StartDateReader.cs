/*
 * Copies the MPXJ task's start date onto the sal task as a TaskStartDate. JavaDate converts it to
 * System.DateTime, and a missing date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class StartDateReader : TaskPropertyReader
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
            TaskStartDate lStartDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJTask.getStart();
            
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lStartDate = new TaskStartDate(lJavaDateWrapper.Value);
            }
            // The assignment always runs, so a task with no start date ends up with StartDate
            // null.
            aTask.StartDate = lStartDate;
        }
    }
}
