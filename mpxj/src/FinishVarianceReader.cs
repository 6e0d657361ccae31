/*
 * Copies the MPXJ task's finish variance onto the sal task. The amount and time unit of the
 * Duration are converted by TimeValueFactory and wrapped in TaskFinishVariance. A missing or zero
 * variance leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class FinishVarianceReader : TaskPropertyReader
    {
        public
        FinishVarianceReader()
        {
            // One factory per reader instance, reused across all Read calls.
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
            TaskFinishVariance lFinishVariance = null;
            net.sf.mpxj.Duration lMPXJFinishVariance = aMPXJTask.getFinishVariance();

            if (lMPXJFinishVariance != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJFinishVariance.getUnits();
                double lValue = lMPXJFinishVariance.getDuration();

                // Negative variances pass this test, and only exactly zero is dropped. So 0 hours
                // stores null, while -4 hours is kept with its unit.
                if (lValue != 0f)
                {
                    lFinishVariance = new TaskFinishVariance(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aTask.FinishVariance = lFinishVariance;
        }

        private TimeValueFactory _Factory;
    }
}
