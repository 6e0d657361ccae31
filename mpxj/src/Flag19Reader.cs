/*
 * Copies task flag 19 from MPXJ to the sal task's Flag19.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Flag19Reader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskFlag19 aValue = null;
            bool boolValue = aMPXJTask.getFlag( 19 );
            // False is not stored: it leaves aValue null, so a TaskFlag19 is only ever built
            // around true.
            if ( boolValue )
            {
               aValue = new TaskFlag19( boolValue );                
            }

            aTask.Flag19 = aValue;
        }

        #endregion
    }
}
