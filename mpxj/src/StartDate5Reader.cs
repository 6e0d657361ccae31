/*
 * Copies the MPXJ task's start 5 field onto the sal task as a TaskStartDate5. It is converted via
 * JavaDate, and an absent date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class StartDate5Reader : TaskPropertyReader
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
            TaskStartDate5 lStartDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJTask.getStart(5);
            
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lStartDate = new TaskStartDate5(lJavaDateWrapper.Value);
            }
            // The assignment is unconditional, so a missing start 5 clears any previous value.
            aTask.StartDate5 = lStartDate;
        }
    }
}
