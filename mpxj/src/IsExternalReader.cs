using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class IsExternalReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for an externalTask flag from an MPXJ Task instance.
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
            sal.TaskIsExternal result = null;
            bool externalTaskFlag = aMPXJTask.getExternalTask();
            // Only a true external flag is stored; false leaves the field null.
            if (externalTaskFlag)
            {
                result = new sal.TaskIsExternal(externalTaskFlag);
            }
            // Always assigned, so a false flag clears any earlier value.
            aTask.IsExternal = result;
        }

        #endregion

    }

}
