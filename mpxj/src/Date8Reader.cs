/*
 * Copies MPXJ task custom date 8 onto the sal task's Date8, converting the java.util.Date via
 * JavaDate.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Date8Reader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskDate8 aValue = null;
            java.util.Date mpxjDate = aMPXJTask.getDate( 8 );
            // A missing date stores null and overwrites any Date8 already on the task; every other
            // date is kept as is.
            if ( mpxjDate != null )
            {
                JavaDate aNetDate = new JavaDate( mpxjDate );
                aValue = new TaskDate8( aNetDate.Value );
            }

            aTask.Date8 = aValue;
        }

        #endregion
    }
}
