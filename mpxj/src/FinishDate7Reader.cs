/*
 * Copies a task's finish 7 date onto the sal task, converting the Java date through JavaDate. A
 * missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class FinishDate7Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskFinishDate7 aPropertyValue = null;
            java.util.Date aValue = aMPXJTask.getFinish(7);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new TaskFinishDate7(aDate.Value);
            }
            // Assigned on every call, so a task without this date gets null.
            aTask.FinishDate7 = aPropertyValue;
        }
    }
}
