/*
 * Copies the MPXJ task's cost 4 field onto the sal task as a TaskCost4. A null or zero cost leaves
 * the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Cost4Reader : TaskPropertyReader
    {
        public override void
        Read(
                net.sf.mpxj.Task aMPXJTask,
                sal.Task aTask,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            TaskCost4 lCost4 = null;

            java.lang.Number lNumber = aMPXJTask.getCost(4);
            if (lNumber != null)
            {
                double lValue = lNumber.doubleValue();
                // Zero is treated as unset, so a cost of 0 gives null, while a negative cost such
                // as -20 is kept.
                if (lValue != 0f)
                {
                    lCost4 = new TaskCost4(lValue);
                }
            }
            aTask.Cost4 = lCost4;
        }
    }
}
