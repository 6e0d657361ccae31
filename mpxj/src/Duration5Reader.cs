/*
 * Copies the MPXJ task's duration 5 field onto the sal task. The Duration's amount and time unit
 * are turned into a sal time value by TimeValueFactory and wrapped in TaskDuration5. A null or
 * zero duration stores null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Duration5Reader : TaskPropertyReader
    {
        public
        Duration5Reader()
        {
            // Each reader instance keeps one factory and reuses it for every Read call.
            _Factory = new TimeValueFactory();
        }

        override public void
        Read(
                net.sf.mpxj.Task aMPXJTask,
                sal.Task aTask,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            TaskDuration5 lDuration5 = null;
            net.sf.mpxj.Duration lMPXJDuration = aMPXJTask.getDuration(5);

            if (lMPXJDuration != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDuration.getUnits();
                double lValue = lMPXJDuration.getDuration();

                // Only exactly zero is dropped: 0 days stores null, while 3 days stores a value
                // made from 3 and days.
                if (lValue != 0f)
                {
                    lDuration5 = new TaskDuration5(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aTask.Duration5 = lDuration5;
        }

        private TimeValueFactory _Factory;
    }
}
