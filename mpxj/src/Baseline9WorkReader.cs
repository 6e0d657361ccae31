/*
 * Converts a task's baseline 9 work from MPXJ into a sal time value, passing the amount and its
 * MPXJ units to TimeValueFactory.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Baseline9WorkReader : TaskPropertyReader
    {
        /// <summary>
        /// One factory per reader instance, reused for every task this reader processes.
        /// </summary>
        private TimeValueFactory _Factory;

        public Baseline9WorkReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline9Work value = null;
            Duration d = aMPXJTask.getBaselineWork(9);
            if (d != null)
            {
                TimeUnit units = d.getUnits();
                double duration = d.getDuration();
                // A zero amount in any unit, like missing work, leaves Baseline9Work null.
                if (duration != 0)
                {
                    value = new sal.TaskBaseline9Work(_Factory.Make(duration, units));
                }
            }
            aTask.Baseline9Work = value;
        }
    }
}
