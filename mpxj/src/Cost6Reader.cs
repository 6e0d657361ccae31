/*
 * Copies the cost 6 field of an MPXJ task onto the sal task as a double taken from the Java
 * Number.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Cost6Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskCost6 value = default(sal.TaskCost6);
            java.lang.Number val = aMPXJTask.getCost(6);
            if ((val != null))
            {
                double temp = val.doubleValue();
                if ((temp != 0))
                {
                    value = new sal.TaskCost6(temp);
                }
            }
            // Written on every call, so a null or zero source replaces any earlier value on the
            // task with the default.
            aTask.Cost6 = value;
        }
    }
}
