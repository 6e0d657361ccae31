/*
 * Copies a task's start 3 date onto the sal task, converting the Java date through JavaDate. A
 * missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class StartDate3Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskStartDate3 aPropertyValue = null;
            java.util.Date aValue = aMPXJTask.getStart(3);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new TaskStartDate3(aDate.Value);
            }
            // Assigned on every call, so a task without this date gets null.
            aTask.StartDate3 = aPropertyValue;
        }
    }
}
