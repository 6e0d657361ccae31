/*
 * Sets a task's baseline fixed cost property. A value is wrapped in TaskBaselineFixedCost only
 * when the local number is non-null and nonzero; otherwise null is assigned.
 */
using sal;

namespace mpxj
{
    class BaselineFixedCostReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskBaselineFixedCost aPropertyValue = null;
            java.lang.Number aValue = null;
            if (aValue != null)
            {
                double aDouble = aValue.doubleValue();
                if (aDouble != 0.0)
                {
                    aPropertyValue = new TaskBaselineFixedCost(aDouble);
                }
            }
            // The property is assigned on every call, null included.
            aTask.BaselineFixedCost = aPropertyValue;
        }
    }
}
