/*
 * Copies the MPXJ task's baseline 7 work onto the sal task. The Duration's amount and time unit go
 * to TimeValueFactory, and the result is wrapped in TaskBaseline7Work. A missing or zero-valued
 * duration leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Baseline7WorkReader : TaskPropertyReader
    {
        public
        Baseline7WorkReader()
        {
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
            TaskBaseline7Work lBaseline7Work = null;
            net.sf.mpxj.Duration lMPXJDuration = aMPXJTask.getBaselineWork(7);

            if (lMPXJDuration != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDuration.getUnits();
                double lValue = lMPXJDuration.getDuration();

                // A zero amount is treated as no baseline: 0 hours stores null, while 40 hours
                // stores a value built from 40 and hours.
                if (lValue != 0f)
                {
                    lBaseline7Work = new TaskBaseline7Work(_Factory.Make(lValue, lTimeUnit));
                }
            }
            // This assignment always runs, so an older value on aTask is replaced, with null when
            // nothing was read.
            aTask.Baseline7Work = lBaseline7Work;
        }

        private TimeValueFactory _Factory;
    }
}
