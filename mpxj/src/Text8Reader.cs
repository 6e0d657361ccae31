/*
 * Copies MPXJ text field 8 onto the Task's Text8. A null or empty string is stored as null and
 * replaces any earlier value.
 */
namespace mpxj {

    using sal ;

    class Text8Reader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskText8 lText8 = null ;

            string lMPXJText8 = aMPXJTask.getText( 8 ) ;

            if( ( lMPXJText8 != null ) && ( lMPXJText8 != string.Empty ) ) {
                lText8 = new TaskText8( lMPXJText8 ) ;

            }

            aTask.Text8 = lText8 ;

        }

    }

}
