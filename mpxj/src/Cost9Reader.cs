/*
 * Copies a task's cost 9 field onto the sal task. A missing value or a value of exactly zero
 * leaves the property null.
 */
using sal;

namespace mpxj
{
    class Cost9Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskCost9 aPropertyValue = null;
            java.lang.Number aValue = aMPXJTask.getCost(9);
            if (aValue != null)
            {
                double aDouble = aValue.doubleValue();
                // Zero counts as no value, so a cost of 0.0 is stored as null rather than as a
                // TaskCost9 of 0.
                if (aDouble != 0.0)
                {
                    aPropertyValue = new TaskCost9(aDouble);
                }
            }
            aTask.Cost9 = aPropertyValue;
        }
    }
}
