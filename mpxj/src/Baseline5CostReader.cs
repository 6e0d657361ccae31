/*
 * Copies the MPXJ task's baseline 5 cost onto the sal task as a TaskBaseline5Cost. A missing cost
 * or a cost of zero stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Baseline5CostReader : TaskPropertyReader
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
            TaskBaseline5Cost lBaseline5Cost = null;

            java.lang.Number lNumber = aMPXJTask.getBaselineCost(5);
            if (lNumber != null)
            {
                double lValue = lNumber.doubleValue();
                // doubleValue accepts whatever Number subclass MPXJ returns. A cost of 0 yields
                // null, while 150.75 is stored as 150.75.
                if (lValue != 0f)
                {
                    lBaseline5Cost = new TaskBaseline5Cost(lValue);
                }
            }
            aTask.Baseline5Cost = lBaseline5Cost;
        }
    }
}
