/*
 * Copies a task's baseline 8 start date onto the sal task, converting the Java date through
 * JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class Baseline8StartDateReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskBaseline8StartDate aPropertyValue = null;
            java.util.Date aValue = aMPXJTask.getBaselineStart(8);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new TaskBaseline8StartDate(aDate.Value);
            }
            // The property is assigned on every call, so a task without this date ends up with
            // null here.
            aTask.Baseline8StartDate = aPropertyValue;
        }
    }
}
