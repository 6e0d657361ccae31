/*
 * Copies the baseline 10 duration of an MPXJ task onto the matching sal task. The amount and its
 * MPXJ time unit are passed together to a TimeValueFactory, which builds the sal value.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline10DurationReader : TaskPropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public Baseline10DurationReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline10Duration value = default(sal.TaskBaseline10Duration);
            Duration val = aMPXJTask.getBaselineDuration(10);
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // Zero counts as absent, so 0 days leaves the default in place. By contrast, 2.5
                // hours becomes a value built from 2.5 and the hours unit.
                if ((temp != 0))
                {
                    value = new sal.TaskBaseline10Duration(_Factory.Make(temp, units));
                }
            }
            aTask.Baseline10Duration = value;
        }
    }
}
