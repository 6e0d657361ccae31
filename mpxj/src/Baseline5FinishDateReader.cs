/*
 * Copies a task's baseline 5 finish date onto the sal task, converting the Java date through
 * JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class Baseline5FinishDateReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskBaseline5FinishDate aPropertyValue = null;
            java.util.Date aValue = aMPXJTask.getBaselineFinish(5);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new TaskBaseline5FinishDate(aDate.Value);
            }
            // The property is assigned on every call, so a task without this date ends up with
            // null here.
            aTask.Baseline5FinishDate = aPropertyValue;
        }
    }
}
