/*
 * Copies task text field 7 from MPXJ to the sal task's Text7.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Text7Reader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskText7 aValue = null;
            string aMPXJValue = aMPXJTask.getText( 7 );
            if ( aMPXJValue != null &&
                 aMPXJValue != string.Empty )
            {
               aValue = new TaskText7( aMPXJValue );                
            }

            // This is always assigned, so empty or missing text clears a Text7 left by an earlier
            // read.
            aTask.Text7 = aValue;
        }

        #endregion
    }
}
