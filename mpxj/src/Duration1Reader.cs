using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class Duration1Reader : TaskPropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public Duration1Reader()
        {
            // One factory per reader instance, reused for every task this reader handles.
            _Factory = new TimeValueFactory();
        }

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a duration1 from an MPXJ Task instance.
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
            sal.TaskDuration1 result = null;
            net.sf.mpxj.Duration temp = aMPXJTask.getDuration(1);
            if (temp != null)
            {
                net.sf.mpxj.TimeUnit mpxjUnit = temp.getUnits();
                double quantity = temp.getDuration();
                // A zero duration is dropped rather than stored, whatever its unit.
                if (quantity != 0.0)
                {
                    // Quantity and unit pass through unchanged, for example 3 days becomes a time
                    // value of 3 in days.
                    result = new sal.TaskDuration1(_Factory.Make(quantity, mpxjUnit));
                }
            }
            // Always assigned, so null overwrites any earlier duration 1.
            aTask.Duration1 = result;
        }

        private TimeValueFactory _Factory;

        #endregion

    }

}
