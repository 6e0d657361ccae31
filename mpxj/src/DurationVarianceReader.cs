/*
 * Copies the MPXJ task's duration variance onto the sal task. The amount and time unit of the
 * Duration go through TimeValueFactory into a TaskDurationVariance. A missing variance or a
 * variance of zero is stored as null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class DurationVarianceReader : TaskPropertyReader
    {
        public
        DurationVarianceReader()
        {
            // One factory per reader instance, shared by all tasks it reads.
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
            TaskDurationVariance lDurationVariance = null;
            net.sf.mpxj.Duration lMPXJDurationVariance = aMPXJTask.getDurationVariance();

            if (lMPXJDurationVariance != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDurationVariance.getUnits();
                double lValue = lMPXJDurationVariance.getDuration();

                // Variances can be negative, and only exactly zero is filtered. A variance of -2
                // days is kept as -2 days, while 0 days stores null.
                if (lValue != 0f)
                {
                    lDurationVariance
                        = new TaskDurationVariance(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aTask.DurationVariance = lDurationVariance;
        }

        private TimeValueFactory _Factory;
    }
}
