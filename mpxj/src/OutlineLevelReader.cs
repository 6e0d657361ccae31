using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class OutlineLevelReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for an outline level from an MPXJ Task instance.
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
            sal.TaskOutlineLevel result = null;
            java.lang.Integer temp = aMPXJTask.getOutlineLevel();
            // Unlike the numeric readers, level zero is kept; only a missing level leaves the
            // field null.
            if (temp != null)
            {
                result = new sal.TaskOutlineLevel(temp.intValue());
            }
            // Always assigned, so null overwrites any earlier outline level.
            aTask.OutlineLevel = result;
        }

        #endregion

    }

}
