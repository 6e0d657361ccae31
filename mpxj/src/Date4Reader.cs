/*
 * Copies task date 4 from MPXJ, converting the java.util.Date through JavaDate into the value held
 * by TaskDate4.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Date4Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskDate4 value = null;
            java.util.Date initialDate = aMPXJTask.getDate(4);
            // Only a null date leaves Date4 null; every non-null date is kept.
            if (initialDate != null)
            {
                JavaDate date = new JavaDate(initialDate);
                value = new sal.TaskDate4(date.Value);
            }
            aTask.Date4 = value;
        }
    }
}
