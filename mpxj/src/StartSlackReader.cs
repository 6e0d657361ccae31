/*
 * Copies a task's start slack, a duration with its own time unit, onto the sal task as a TimeValue
 * from the reader's factory. A missing or zero slack leaves the property null.
 */
using sal;

namespace mpxj
{
    class StartSlackReader : TaskPropertyReader
    {
        /// <summary>
        /// Built once in the constructor and reused for every task this reader handles.
        /// </summary>
        private TimeValueFactory _Factory;

        public StartSlackReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskStartSlack aPropertyValue = null;
            net.sf.mpxj.Duration aValue = aMPXJTask.getStartSlack();
            if (aValue != null)
            {
                net.sf.mpxj.TimeUnit aValueUnits = aValue.getUnits();
                double aValueDuration = aValue.getDuration();
                // Only exactly zero is dropped, so a negative slack such as -2 days is still
                // stored.
                if (aValueDuration != 0.0)
                {
                    aPropertyValue = new TaskStartSlack(_Factory.Make(aValueDuration, aValueUnits));
                }
            }
            aTask.StartSlack = aPropertyValue;
        }
    }
}
