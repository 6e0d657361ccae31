/*
 * Copies the MPXJ task's baseline 7 start date onto the sal task. JavaDate converts it to
 * System.DateTime, and null is stored when the task has no such date.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Baseline7StartDateReader : TaskPropertyReader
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
            TaskBaseline7StartDate lBaseline7StartDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJTask.getBaselineStart(7);
            
            // JavaDate is only constructed for a non-null date, because it reads calendar fields
            // from that date.
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lBaseline7StartDate = new TaskBaseline7StartDate(lJavaDateWrapper.Value);
            }
            aTask.Baseline7StartDate = lBaseline7StartDate;
        }
    }
}
