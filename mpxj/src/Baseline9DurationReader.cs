using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class Baseline9DurationReader : TaskPropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public Baseline9DurationReader()
        {
            // One factory per reader instance, reused for every task this reader handles.
            _Factory = new TimeValueFactory();
        }

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a baseline9 duration from an MPXJ Task instance.
        /// </summary>
        /// <param name="aMPXJTask">MPXJ Task instance</param>
        /// <param name="aTask">task bean instance</param>
        /// <param name="aMPXJProjectFile">MPXJ ProjectFile instance</param>
        /// <param name="aProject">project bean instance</param>
        /// <param name="aFinderBag">bag of bean finder objects</param>
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask,
            net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject,
            sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline9Duration result = null;
            net.sf.mpxj.Duration temp = aMPXJTask.getBaselineDuration(9);
            if (temp != null)
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = temp.getUnits();
                double quantity = temp.getDuration();
                // A zero baseline 9 duration is dropped rather than stored, whatever its unit.
                if (quantity != 0.0)
                {
                    // Quantity and unit pass through unchanged to build the time value.
                    result = new sal.TaskBaseline9Duration(
                        _Factory.Make(quantity, mpxjTimeUnit));
                }
            }
            // Always assigned, so null overwrites any earlier value.
            aTask.Baseline9Duration = result;
        }

        private TimeValueFactory _Factory;

        #endregion

    }

}
