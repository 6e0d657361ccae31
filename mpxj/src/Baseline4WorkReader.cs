/*
 * Copies the baseline 4 work of an MPXJ task onto the sal task. The factory builds the sal time
 * value from the raw amount and its MPXJ unit.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline4WorkReader : TaskPropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public Baseline4WorkReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline4Work value = default(sal.TaskBaseline4Work);
            Duration val = aMPXJTask.getBaselineWork(4);
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // Work of exactly zero is treated as unset and gives the default, the same as a
                // null Duration.
                if ((temp != 0))
                {
                    value = new sal.TaskBaseline4Work(_Factory.Make(temp, units));
                }
            }
            aTask.Baseline4Work = value;
        }
    }
}
