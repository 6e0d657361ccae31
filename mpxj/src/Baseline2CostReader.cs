/*
 * Copies the baseline 2 cost of an MPXJ task onto the sal task, widening the Java Number to a
 * double.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline2CostReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline2Cost value = default(sal.TaskBaseline2Cost);
            java.lang.Number val = aMPXJTask.getBaselineCost(2);
            if ((val != null))
            {
                double temp = val.doubleValue();
                // Null and exactly zero both leave the default. A cost of 0.0 is dropped, while
                // -12.5 is stored.
                if ((temp != 0))
                {
                    value = new sal.TaskBaseline2Cost(temp);
                }
            }
            aTask.Baseline2Cost = value;
        }
    }
}
