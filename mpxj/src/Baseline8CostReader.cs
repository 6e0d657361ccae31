/*
 * Copies the baseline 8 cost of an MPXJ task onto the sal task as a double taken from the Java
 * Number.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline8CostReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline8Cost value = default(sal.TaskBaseline8Cost);
            java.lang.Number val = aMPXJTask.getBaselineCost(8);
            if ((val != null))
            {
                double temp = val.doubleValue();
                // Only a non-zero amount creates a value, so both a null cost and a cost of 0
                // leave the default.
                if ((temp != 0))
                {
                    value = new sal.TaskBaseline8Cost(temp);
                }
            }
            aTask.Baseline8Cost = value;
        }
    }
}
