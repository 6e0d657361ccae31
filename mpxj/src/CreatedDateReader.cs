using System;
using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class CreatedDateReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a creation date from an MPXJ Task instance.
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
            sal.TaskCreatedDate result = null;
            java.util.Date temp = aMPXJTask.getCreateDate();
            // Any non-null creation date is copied; a missing one leaves the field null.
            if (temp != null)
            {
                DateTime date = new JavaDate(temp).Value;
                result = new sal.TaskCreatedDate(date);
            }
            // Always assigned, so a task without a creation date ends with null.
            aTask.CreatedDate = result;
        }

        #endregion

    }

}
