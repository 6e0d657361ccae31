/*
 * Copies custom start date 1 from an MPXJ task onto the sal task's StartDate1, converting via
 * JavaDate.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class StartDate1Reader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskStartDate1 aValue = null;
            java.util.Date mpxjDate = aMPXJTask.getStart( 1 );
            // A null date stores null; no other date is filtered, so every non-null date reaches
            // TaskStartDate1.
            if ( mpxjDate != null )
            {
                JavaDate aNetDate = new JavaDate( mpxjDate );
                aValue = new TaskStartDate1( aNetDate.Value );
            }

            aTask.StartDate1 = aValue;
        }

        #endregion
    }
}
