/*
 * Copies the task's Text20 field from MPXJ and stores null when the string is null or empty, so an
 * empty field and a missing one look the same on the Task.
 */
namespace mpxj {

    using sal ;

    class Text20Reader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskText20 lText20 = null ;

            string lMPXJText20 = aMPXJTask.getText( 20 ) ;

            if( ( lMPXJText20 != null ) && ( lMPXJText20 != string.Empty ) ) {
                lText20 = new TaskText20( lMPXJText20 ) ;

            }

            aTask.Text20 = lText20 ;

        }

    }

}
