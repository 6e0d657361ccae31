using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class ActualOvertimeWorkReader : TaskPropertyReader
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public ActualOvertimeWorkReader()
        {
            // One factory per reader instance, reused for every task this reader handles.
            _Factory = new TimeValueFactory();
        }

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for an actual overtimeWork from an MPXJ Task instance.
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
            sal.TaskActualOvertimeWork result = null;
            net.sf.mpxj.Duration temp = aMPXJTask.getActualOvertimeWork();
            if (temp != null)
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = temp.getUnits();
                double quantity = temp.getDuration();
                // An exact zero is treated like a missing value, so a task with no actual overtime
                // work ends with null instead of a zero time value.
                if (quantity != 0.0)
                {
                    result = new sal.TaskActualOvertimeWork(_Factory.Make(quantity, mpxjTimeUnit));
                }
            }
            // Always assigned, so null clears whatever the task held before.
            aTask.ActualOvertimeWork = result;
        }

        private TimeValueFactory _Factory;

        #endregion

    }

}
