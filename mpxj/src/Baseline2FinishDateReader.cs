/*
 * Copies a task's baseline 2 finish date onto the sal task, converting the Java date through
 * JavaDate. A missing date leaves the property null.
 */
using sal;

namespace mpxj
{
    class Baseline2FinishDateReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskBaseline2FinishDate aPropertyValue = null;
            java.util.Date aValue = aMPXJTask.getBaselineFinish(2);
            if (aValue != null)
            {
                JavaDate aDate = new JavaDate(aValue);
                aPropertyValue = new TaskBaseline2FinishDate(aDate.Value);
            }
            // The property is assigned on every call, so a task without this date ends up with
            // null here.
            aTask.Baseline2FinishDate = aPropertyValue;
        }
    }
}
