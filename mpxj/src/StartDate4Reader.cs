/*
 * Copies custom start date 4 of an MPXJ task through JavaDate into a TaskStartDate4 on the sal
 * task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class StartDate4Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskStartDate4 value = null;
            java.util.Date initialDate = aMPXJTask.getStart(4);
            // Only a null date leaves StartDate4 null; every non-null date is kept.
            if (initialDate != null)
            {
                JavaDate date = new JavaDate(initialDate);
                value = new sal.TaskStartDate4(date.Value);
            }
            aTask.StartDate4 = value;
        }
    }
}
