/*
 * Copies custom cost field 3 of an MPXJ task onto the sal task as a TaskCost3 value.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Cost3Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskCost3 value = null;
            java.lang.Number num = aMPXJTask.getCost(3);
            // A null cost or exactly 0.0 leaves Cost3 null; negative costs are kept.
            if (num != null)
            {
                double d = num.doubleValue();
                if (d != 0.0)
                {
                    value = new sal.TaskCost3(d);
                }
            }
            aTask.Cost3 = value;
        }
    }
}
