/*
 * Copies the MPXJ task's finish slack onto the sal task. The Duration's amount and time unit go
 * through TimeValueFactory and are wrapped in TaskFinishSlack. A null slack or a slack of zero
 * leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class FinishSlackReader : TaskPropertyReader
    {
        public
        FinishSlackReader()
        {
            // The reader owns one factory and reuses it for every task.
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
            TaskFinishSlack lFinishSlack = null;
            net.sf.mpxj.Duration lMPXJFinishSlack = aMPXJTask.getFinishSlack();

            if (lMPXJFinishSlack != null)
            {
                net.sf.mpxj.TimeUnit lTimeUnit = lMPXJFinishSlack.getUnits();
                double lValue = lMPXJFinishSlack.getDuration();

                // Zero slack is stored as null, while non-zero values of either sign are kept. For
                // example, -1 day becomes a value made from -1 and days.
                if (lValue != 0f)
                {
                    lFinishSlack = new TaskFinishSlack(_Factory.Make(lValue, lTimeUnit));
                }
            }
            aTask.FinishSlack = lFinishSlack;
        }

        private TimeValueFactory _Factory;
    }
}
