using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class Baseline7FinishDateReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a baseline7 finish date from an MPXJ Task instance.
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
            // The property is always assigned, so a task with no baseline 7 finish ends with null
            // here rather than keeping any earlier value.
            sal.TaskBaseline7FinishDate result = null;
            java.util.Date temp = aMPXJTask.getBaselineFinish(7);
            // A missing date leaves the field unset; any non-null date is copied, with no check
            // for a particular value.
            if (temp != null)
            {
                JavaDate jdate = new JavaDate(temp);
                result = new sal.TaskBaseline7FinishDate(jdate.Value);
            }
            aTask.Baseline7FinishDate = result;
        }

        #endregion

    }

}
