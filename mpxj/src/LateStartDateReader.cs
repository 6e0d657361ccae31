using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class LateStartDateReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a late start date from an MPXJ Task instance.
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
            sal.TaskLateStartDate result = null;
            java.util.Date temp = aMPXJTask.getLateStart();
            // Any non-null date is copied as is; only a missing date leaves the field unset.
            if (temp != null)
            {
                JavaDate jdate = new JavaDate(temp);
                result = new sal.TaskLateStartDate(jdate.Value);
            }
            // Always assigned, so a task without a late start ends with null.
            aTask.LateStartDate = result;
        }

        #endregion

    }

}
