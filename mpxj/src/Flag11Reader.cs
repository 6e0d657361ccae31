/*
 * Copies flag 11 of an MPXJ task onto the sal task.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Flag11Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskFlag11 value = default(sal.TaskFlag11);
            bool temp = aMPXJTask.getFlag(11);
            // Only true creates a value. False leaves the default, so this reader never stores an
            // explicit false.
            if (temp)
            {
                value = new sal.TaskFlag11(temp);
            }
            aTask.Flag11 = value;
        }
    }
}
