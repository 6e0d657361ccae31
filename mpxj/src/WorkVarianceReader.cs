/*
 * Converts a task's work variance from MPXJ into a sal time value, passing the amount and its MPXJ
 * units to TimeValueFactory.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class WorkVarianceReader : TaskPropertyReader
    {
        /// <summary>
        /// One factory per reader instance, reused for every task this reader processes.
        /// </summary>
        private TimeValueFactory _Factory;

        public WorkVarianceReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskWorkVariance value = null;
            Duration d = aMPXJTask.getWorkVariance();
            if (d != null)
            {
                TimeUnit units = d.getUnits();
                double duration = d.getDuration();
                // A zero variance in any unit, like a missing one, leaves WorkVariance null;
                // negative variances are kept.
                if (duration != 0)
                {
                    value = new sal.TaskWorkVariance(_Factory.Make(duration, units));
                }
            }
            aTask.WorkVariance = value;
        }
    }
}
