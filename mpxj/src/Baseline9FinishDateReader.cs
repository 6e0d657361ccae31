/*
 * Copies the MPXJ task's baseline 9 finish date onto the sal task. The Java date goes through
 * JavaDate to become a System.DateTime, and a missing date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class Baseline9FinishDateReader : TaskPropertyReader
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
            TaskBaseline9FinishDate lBaseline9FinishDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJTask.getBaselineFinish(9);
            
            // The null check must come first, because JavaDate reads calendar fields from the date
            // it receives.
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lBaseline9FinishDate = new TaskBaseline9FinishDate(lJavaDateWrapper.Value);
            }
            aTask.Baseline9FinishDate = lBaseline9FinishDate;
        }
    }
}
