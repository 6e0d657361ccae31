/*
 * Copies custom finish date 1 of an MPXJ task through JavaDate into a TaskFinishDate1 on the sal
 * task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class FinishDate1Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskFinishDate1 value = null;
            java.util.Date initialDate = aMPXJTask.getFinish(1);
            // Only a null date leaves FinishDate1 null; every non-null date is kept.
            if (initialDate != null)
            {
                JavaDate date = new JavaDate(initialDate);
                value = new sal.TaskFinishDate1(date.Value);
            }
            aTask.FinishDate1 = value;
        }
    }
}
