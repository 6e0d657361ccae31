using System.Linq;

namespace mpxj
{
    /// <summary>
    /// This class retrieves a calculated value from an instance of MPXJ's Task class.
    /// </summary>
    internal class FixedCostReader : TaskPropertyReader
    {

        #region TaskPropertyReader

        /// <summary>
        /// This method extracts data for a fixed cost from an MPXJ Task instance.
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
            sal.TaskFixedCost result = null;
            java.lang.Number temp = aMPXJTask.getFixedCost();
            if (temp != null)
            {
                // The boxed number is widened to double whatever its boxed type.
                double number = temp.doubleValue();
                // A zero fixed cost counts as unset, so only non-zero amounts are kept.
                if (number != 0.0)
                {
                    result = new sal.TaskFixedCost(number);
                }
            }
            // Always assigned, so null overwrites any earlier fixed cost.
            aTask.FixedCost = result;
        }

        #endregion

    }

}
