/*
 * Converts a task's baseline 4 duration from MPXJ into a sal time value, passing the amount and
 * its MPXJ units to TimeValueFactory.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Baseline4DurationReader : TaskPropertyReader
    {
        /// <summary>
        /// One factory per reader instance, reused for every task this reader processes.
        /// </summary>
        private TimeValueFactory _Factory;

        public Baseline4DurationReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline4Duration value = null;
            Duration d = aMPXJTask.getBaselineDuration(4);
            if (d != null)
            {
                TimeUnit units = d.getUnits();
                double duration = d.getDuration();
                // A zero amount in any unit, like a missing duration, leaves Baseline4Duration
                // null.
                if (duration != 0)
                {
                    value = new sal.TaskBaseline4Duration(_Factory.Make(duration, units));
                }
            }
            aTask.Baseline4Duration = value;
        }
    }
}
