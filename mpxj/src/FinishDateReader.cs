/*
 * Copies the main finish date of an MPXJ task through JavaDate into a TaskFinishDate on the sal
 * task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class FinishDateReader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskFinishDate value = null;
            java.util.Date initialDate = aMPXJTask.getFinish();
            // Only a null finish leaves FinishDate null; every non-null date is kept.
            if (initialDate != null)
            {
                JavaDate date = new JavaDate(initialDate);
                value = new sal.TaskFinishDate(date.Value);
            }
            aTask.FinishDate = value;
        }
    }
}
