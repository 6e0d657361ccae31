/*
 * Copies the MPXJ task's finish 9 field onto the sal task as a TaskFinishDate9. JavaDate converts
 * the date to System.DateTime, and an absent date stores null.
 */
using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class FinishDate9Reader : TaskPropertyReader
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
            TaskFinishDate9 lFinishDate = null;
            java.util.Date lJavaDate;

            lJavaDate = aMPXJTask.getFinish(9);
            
            // The check guards JavaDate, which reads calendar fields from the date it is given.
            if (lJavaDate != null)
            {
                JavaDate lJavaDateWrapper = new JavaDate(lJavaDate);
                lFinishDate = new TaskFinishDate9(lJavaDateWrapper.Value);
            }
            aTask.FinishDate9 = lFinishDate;
        }
    }
}
