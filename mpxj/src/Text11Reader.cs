using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class Text11Reader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a text11 from an MPXJ Task instance.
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
            sal.TaskText11 result = null;
            string temp = aMPXJTask.getText(11);
            // Null and an empty string are both treated as no text and leave the field null.
            if (temp != null)
            {
                if (temp != string.Empty)
                {
                    result = new sal.TaskText11(temp);
                }
            }
            // Always assigned, so a task without text 11 ends with null.
            aTask.Text11 = result;
        }

        #endregion

    }

}
