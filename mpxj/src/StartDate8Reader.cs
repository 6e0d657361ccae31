/*
 * Copies custom start date 8 of an MPXJ task to the sal task's StartDate8 through JavaDate.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class StartDate8Reader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskStartDate8 aValue = null;
            java.util.Date mpxjDate = aMPXJTask.getStart( 8 );
            if ( mpxjDate != null )
            {
                JavaDate aNetDate = new JavaDate( mpxjDate );
                aValue = new TaskStartDate8( aNetDate.Value );
            }

            // This is set even when the MPXJ date is missing, so calling Read again clears an
            // earlier StartDate8.
            aTask.StartDate8 = aValue;
        }

        #endregion
    }
}
