/*
 * Sets the sal task's Baseline9StartDate from MPXJ baseline 9 start, converting the java.util.Date
 * through JavaDate and wrapping its Value.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Baseline9StartDateReader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskBaseline9StartDate aValue = null;
            java.util.Date mpxjDate = aMPXJTask.getBaselineStart( 9 );
            // No default filter applies to dates: any non-null date is kept, and only a missing
            // one stores null.
            if ( mpxjDate != null )
            {
                JavaDate aNetDate = new JavaDate( mpxjDate );
                aValue = new TaskBaseline9StartDate( aNetDate.Value );
            }

            aTask.Baseline9StartDate = aValue;
        }

        #endregion
    }
}
