/*
 * Converts custom duration 4 of an MPXJ task into a sal time value, passing the amount and its
 * MPXJ units to TimeValueFactory.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Duration4Reader : TaskPropertyReader
    {
        /// <summary>
        /// One factory per reader instance, reused for every task this reader processes.
        /// </summary>
        private TimeValueFactory _Factory;

        public Duration4Reader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskDuration4 value = null;
            Duration d = aMPXJTask.getDuration(4);
            if (d != null)
            {
                TimeUnit units = d.getUnits();
                double duration = d.getDuration();
                // A zero amount in any unit, like a missing duration, leaves Duration4 null.
                if (duration != 0)
                {
                    value = new sal.TaskDuration4(_Factory.Make(duration, units));
                }
            }
            aTask.Duration4 = value;
        }
    }
}
