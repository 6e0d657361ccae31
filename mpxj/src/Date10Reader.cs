/*
 * Copies a task's date 10 field onto the sal task, converting the Java date through JavaDate. A
 * missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class Date10Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskDate10 aPropertyValue = null;
            java.util.Date aValue = aMPXJTask.getDate(10);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new TaskDate10(aDate.Value);
            }
            // Assigned on every call, so a task without this date gets null.
            aTask.Date10 = aPropertyValue;
        }
    }
}
