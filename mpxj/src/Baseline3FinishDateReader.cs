using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class Baseline3FinishDateReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a baseline3 finish date from an MPXJ Task instance.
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
            sal.TaskBaseline3FinishDate result = null;
            java.util.Date temp = aMPXJTask.getBaselineFinish(3);
            // Any non-null date is copied as is; only a missing date leaves the field unset.
            if (temp != null)
            {
                JavaDate jdate = new JavaDate(temp);
                result = new sal.TaskBaseline3FinishDate(jdate.Value);
            }
            // Always assigned, so a task without a baseline 3 finish ends with null.
            aTask.Baseline3FinishDate = result;
        }

        #endregion

    }

}
