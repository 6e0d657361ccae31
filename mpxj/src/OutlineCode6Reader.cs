using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class OutlineCode6Reader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for an outlineCode6 from an MPXJ Task instance.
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
            sal.TaskOutlineCode6 result = null;
            string temp = aMPXJTask.getOutlineCode(6);
            // Null and an empty string are both treated as no outline code and leave the field
            // null.
            if (temp != null)
            {
                if (temp != string.Empty)
                {
                    result = new sal.TaskOutlineCode6(temp);
                }
            }
            // Always assigned, so a blank outline code 6 clears any earlier value.
            aTask.OutlineCode6 = result;
        }

        #endregion

    }

}
