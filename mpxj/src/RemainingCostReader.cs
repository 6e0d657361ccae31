/*
 * Copies an MPXJ task's remaining cost to the sal task's RemainingCost as a double.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class RemainingCostReader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskRemainingCost aValue = null;
            java.lang.Number aMPXJValue = aMPXJTask.getRemainingCost();
            if ( aMPXJValue != null )
            {
                // A remaining cost of exactly 0.0 becomes null, not a zero-valued
                // TaskRemainingCost; every other amount, negative included, is wrapped.
                double doubleValue = aMPXJValue.doubleValue();
                if ( doubleValue != 0.0 )
                {
                    aValue = new TaskRemainingCost( doubleValue );
                }
            }

            aTask.RemainingCost = aValue;
        }

        #endregion
    }
}
