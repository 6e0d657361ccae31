/*
 * Copies the task's ninth custom date from MPXJ, converted through JavaDate, into Date9. When MPXJ
 * holds no date, the property is set to null.
 */
using net.sf.mpxj ;

namespace mpxj {

    using sal ;

    class Date9Reader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskDate9 lDate = null ;

            java.util.Date lMPXJDate = aMPXJTask.getDate( 9 ) ;

            if( lMPXJDate != null ) {
                JavaDate lJavaDate = new JavaDate( lMPXJDate ) ;

                lDate = new TaskDate9( lJavaDate.Value ) ;

            }

            aTask.Date9 = lDate ;

        }

    }

}
