using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class ActualWorkReader : TaskPropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public ActualWorkReader()
        {
            // One factory per reader instance, reused for every task this reader handles.
            _Factory = new TimeValueFactory();
        }

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for an actual work from an MPXJ Task instance.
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
            sal.TaskActualWork result = null;
            net.sf.mpxj.Duration temp = aMPXJTask.getActualWork();
            if (temp != null)
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = temp.getUnits();
                double quantity = temp.getDuration();
                // Zero actual work is dropped rather than stored, whatever its unit; only non-zero
                // amounts become a time value.
                if (quantity != 0.0)
                {
                    result = new sal.TaskActualWork(
                        _Factory.Make(quantity, mpxjTimeUnit));
                }
            }
            // Always assigned, so null overwrites any earlier value on the task.
            aTask.ActualWork = result;
        }

        private TimeValueFactory _Factory;

        #endregion

    }

}
