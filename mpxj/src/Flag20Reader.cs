/*
 * Transfers task flag 20 from MPXJ onto the sal task's Flag20.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Flag20Reader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskFlag20 aValue = null;
            bool boolValue = aMPXJTask.getFlag( 20 );
            // False leaves Flag20 null rather than a TaskFlag20 holding false, so only true is
            // ever wrapped.
            if ( boolValue )
            {
               aValue = new TaskFlag20( boolValue );                
            }

            aTask.Flag20 = aValue;
        }

        #endregion
    }
}
