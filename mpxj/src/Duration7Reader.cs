/*
 * Copies the duration 7 field of an MPXJ task onto the sal task, converting the amount and time
 * unit with a TimeValueFactory held by each instance.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Duration7Reader : TaskPropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public Duration7Reader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskDuration7 value = default(sal.TaskDuration7);
            Duration val = aMPXJTask.getDuration(7);
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // Non-zero amounts of either sign are converted; only exactly 0 is dropped.
                if ((temp != 0))
                {
                    value = new sal.TaskDuration7(_Factory.Make(temp, units));
                }
            }
            // Always assigned, so absent input replaces any earlier value on the task with the
            // default.
            aTask.Duration7 = value;
        }
    }
}
