/*
 * Copies an MPXJ task's percentage complete to the sal task's PercentComplete as a whole number.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class PercentCompleteReader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskPercentComplete aValue = null;
            java.lang.Number aMPXJValue = aMPXJTask.getPercentageComplete();
            if ( aMPXJValue != null )
            {
                // intValue truncates toward zero, so 99.9 becomes 99 and 0.4 becomes 0, and a
                // result of 0 stores null.
                int intValue = aMPXJValue.intValue();
                if ( intValue != 0 )
                {
                    aValue = new TaskPercentComplete( intValue );
                }
            }

            aTask.PercentComplete = aValue;
        }

        #endregion
    }
}
