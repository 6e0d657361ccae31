/*
 * Copies an MPXJ task's start variance onto the sal task, turning the amount and time unit into a
 * sal time value through the TimeValueFactory.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class StartVarianceReader : TaskPropertyReader
    {
        
        private TimeValueFactory _Factory;
        
        public StartVarianceReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskStartVariance value = default(sal.TaskStartVariance);
            Duration val = aMPXJTask.getStartVariance();
            if ((val != null))
            {
                TimeUnit units = val.getUnits();
                double temp = val.getDuration();
                // Negative variances are kept, since only exactly 0 is skipped. For example, -2
                // days is converted, while 0 days gives the default.
                if ((temp != 0))
                {
                    value = new sal.TaskStartVariance(_Factory.Make(temp, units));
                }
            }
            aTask.StartVariance = value;
        }
    }
}
