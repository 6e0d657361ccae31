/*
 * Copies the number 14 field of an MPXJ task onto the sal task, widening the Java Number to a
 * double.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Number14Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskNumber14 value = default(sal.TaskNumber14);
            java.lang.Number val = aMPXJTask.getNumber(14);
            if ((val != null))
            {
                double temp = val.doubleValue();
                // Zero is treated as absent, so 0 gives the default while 0.001 is stored.
                if ((temp != 0))
                {
                    value = new sal.TaskNumber14(temp);
                }
            }
            aTask.Number14 = value;
        }
    }
}
