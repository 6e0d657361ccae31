/*
 * Copies the task's ninth custom start date from MPXJ, converted through JavaDate, into
 * StartDate9. When MPXJ holds no date, StartDate9 is set to null.
 */
using net.sf.mpxj ;

namespace mpxj {

    using sal ;

    class StartDate9Reader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskStartDate9 lDate = null ;

            java.util.Date lMPXJDate = aMPXJTask.getStart( 9 ) ;

            if( lMPXJDate != null ) {
                JavaDate lJavaDate = new JavaDate( lMPXJDate ) ;

                lDate = new TaskStartDate9( lJavaDate.Value ) ;

            }

            aTask.StartDate9 = lDate ;

        }

    }

}
