/*
 * Copies the baseline 8 duration of an MPXJ task onto the sal task. The MPXJ time unit is kept by
 * handing the amount and unit together to the TimeValueFactory.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline8DurationReader : TaskPropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public Baseline8DurationReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline8Duration value = default(sal.TaskBaseline8Duration);
            Duration val = aMPXJTask.getBaselineDuration(8);
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // A zero amount is skipped whatever its unit. For example, 0 weeks gives the
                // default, while 3 weeks gives a value built from 3 and the weeks unit.
                if ((temp != 0))
                {
                    value = new sal.TaskBaseline8Duration(_Factory.Make(temp, units));
                }
            }
            aTask.Baseline8Duration = value;
        }
    }
}
