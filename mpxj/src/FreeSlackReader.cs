/*
 * Converts a task's free slack from MPXJ into a sal time value, passing the amount and its MPXJ
 * units to TimeValueFactory.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class FreeSlackReader : TaskPropertyReader
    {
        /// <summary>
        /// One factory per reader instance, reused for every task this reader processes.
        /// </summary>
        private TimeValueFactory _Factory;

        public FreeSlackReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskFreeSlack value = null;
            Duration d = aMPXJTask.getFreeSlack();
            if (d != null)
            {
                TimeUnit units = d.getUnits();
                double duration = d.getDuration();
                // A zero amount in any unit, like missing slack, leaves FreeSlack null; negative
                // slack is kept.
                if (duration != 0)
                {
                    value = new sal.TaskFreeSlack(_Factory.Make(duration, units));
                }
            }
            aTask.FreeSlack = value;
        }
    }
}
