/*
 * Copies the MPXJ task's baseline 1 duration onto the sal task. The amount and time unit of the
 * MPXJ Duration are turned into a sal time value by TimeValueFactory. A missing duration or a zero
 * amount stores null instead.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Baseline1DurationReader : TaskPropertyReader
    {
        public
        Baseline1DurationReader()
        {
            // The reader owns one factory, which is reused for every task it reads.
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
            TaskBaseline1Duration lBaseline1Duration = null;
            net.sf.mpxj.Duration lMPXJDuration = aMPXJTask.getBaselineDuration(1);

            if (lMPXJDuration != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDuration.getUnits();
                double lValue = lMPXJDuration.getDuration();

                // Only an amount of exactly zero is skipped, so 0 minutes gives null and 8 hours
                // gives a value built from 8 and hours.
                if (lValue != 0f)
                {
                    lBaseline1Duration
                        = new TaskBaseline1Duration(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aTask.Baseline1Duration = lBaseline1Duration;
        }

        private TimeValueFactory _Factory;
    }
}
