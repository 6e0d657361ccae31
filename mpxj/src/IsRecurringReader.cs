using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class IsRecurringReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a recurring flag from an MPXJ Task instance.
        /// </summary>
        /// <param name="aMPXJTask">MPXJ Task instance</param>
        /// <param name="aTask">task bean instance</param>
        /// <param name="aMPXJProjectFile">mpxj ProjectFile instance</param>
        /// <param name="aProject">project bean instance</param>
        /// <param name="aFinderBag">bag of bean finder objects</param>
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask,
            net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject,
            sal.FinderBag aFinderBag)
        {
            sal.TaskIsRecurring result = null;
            bool temp = aMPXJTask.getRecurring();
            // Only a true recurring flag is stored; false leaves the field null.
            if (temp)
            {
                result = new sal.TaskIsRecurring(temp);
            }
            // Always assigned, so a false flag clears any earlier value.
            aTask.IsRecurring = result;
        }

        #endregion

    }

}
