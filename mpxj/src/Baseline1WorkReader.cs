/*
 * Copies the MPXJ task's baseline 1 work onto the sal task. The Duration's amount and unit go
 * through TimeValueFactory into a TaskBaseline1Work. A null or zero-valued source leaves the
 * property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Baseline1WorkReader : TaskPropertyReader
    {
        public
        Baseline1WorkReader()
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
            TaskBaseline1Work lBaseline1Work = null;
            net.sf.mpxj.Duration lMPXJDuration = aMPXJTask.getBaselineWork(1);

            if (lMPXJDuration != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJDuration.getUnits();
                double lValue = lMPXJDuration.getDuration();

                // Zero means no baseline work was recorded here, for example 0 hours gives null
                // rather than a zero property.
                if (lValue != 0f)
                {
                    lBaseline1Work = new TaskBaseline1Work(_Factory.Make(lValue, lTimeUnit));
                }
            }
            // The property is always assigned, so an earlier value is cleared when the source has
            // none.
            aTask.Baseline1Work = lBaseline1Work;
        }

        private TimeValueFactory _Factory;
    }
}
