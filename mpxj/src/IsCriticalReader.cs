/*
 * Copies the MPXJ critical flag onto the Task. A false flag is stored as a null IsCritical, so
 * only critical tasks carry the property.
 */
namespace mpxj {

    using sal ;

    class IsCriticalReader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskIsCritical lIsCritical = null ;

            bool lMPXJIsCritical = aMPXJTask.getCritical() ;

            if( lMPXJIsCritical ) {
                lIsCritical = new TaskIsCritical( lMPXJIsCritical ) ;

            }

            aTask.IsCritical = lIsCritical ;

        }

    }

}
