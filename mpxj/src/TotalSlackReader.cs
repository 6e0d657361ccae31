/*
 * Copies a task's total slack, a duration with its own time unit, onto the sal task as a TimeValue
 * from the reader's factory. A missing or zero slack leaves the property null.
 */
using sal;

namespace mpxj
{
    class TotalSlackReader : TaskPropertyReader
    {
        /// <summary>
        /// Built once in the constructor and reused for every task this reader handles.
        /// </summary>
        private TimeValueFactory _Factory;

        public TotalSlackReader()
        {
            _Factory = new TimeValueFactory();
        }
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskTotalSlack aPropertyValue = null;
            net.sf.mpxj.Duration aValue = aMPXJTask.getTotalSlack();
            if (aValue != null)
            {
                net.sf.mpxj.TimeUnit aValueUnits = aValue.getUnits();
                double aValueDuration = aValue.getDuration();
                // Only exactly zero is dropped, so a negative slack such as -1 day is still
                // stored.
                if (aValueDuration != 0.0)
                {
                    aPropertyValue = new TaskTotalSlack(_Factory.Make(aValueDuration, aValueUnits));
                }
            }
            aTask.TotalSlack = aPropertyValue;
        }
    }
}
