/*
 * Maps the baseline 7 cost of an MPXJ task onto the sal task as a typed TaskBaseline7Cost value.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Baseline7CostReader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline7Cost value = null;
            java.lang.Number num = aMPXJTask.getBaselineCost(7);
            // Null and 0.0 both end as a null Baseline7Cost, so a stored zero cannot be told apart
            // from no value.
            if (num != null)
            {
                double d = num.doubleValue();
                if (d != 0.0)
                {
                    value = new sal.TaskBaseline7Cost(d);
                }
            }
            aTask.Baseline7Cost = value;
        }
    }
}
