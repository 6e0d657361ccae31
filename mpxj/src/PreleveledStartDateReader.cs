/*
 * Copies the task's preleveled start date from MPXJ, converted through JavaDate, into
 * PreleveledStartDate.
 */
using net.sf.mpxj ;

namespace mpxj {

    using sal ;

    class PreleveledStartDateReader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskPreleveledStartDate lPreleveledStartDate = null ;

            java.util.Date lMPXJPreleveledStartDate = aMPXJTask.getPreleveledStart() ;

            if( lMPXJPreleveledStartDate != null ) {
                JavaDate lJavaDate = new JavaDate( lMPXJPreleveledStartDate ) ;

                lPreleveledStartDate = new TaskPreleveledStartDate( lJavaDate.Value ) ;

            }

            // Always assigned, so a task with no preleveled start in MPXJ gets null even if a
            // value was set earlier.
            aTask.PreleveledStartDate = lPreleveledStartDate ;

        }

    }

}
