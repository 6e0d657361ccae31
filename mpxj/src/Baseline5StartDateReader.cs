/*
 * Copies the MPXJ task's baseline 5 start date onto the sal task. The Java date is converted to
 * System.DateTime by JavaDate, and a missing date stores null.
 */
using sal;

using net.sf.mpxj;

using mpxj;

namespace mpxj
{
    internal class Baseline5StartDateReader : TaskPropertyReader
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
            TaskBaseline5StartDate lBaseline5StartDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJTask.getBaselineStart(5);
            
            if (lJavaDate != null)
            {
                // The wrapper is only built for a non-null date, because JavaDate reads calendar
                // fields from the date it is given.
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lBaseline5StartDate = new TaskBaseline5StartDate(lJavaDateWrapper.Value);
            }
            aTask.Baseline5StartDate = lBaseline5StartDate;
        }
    }
}
