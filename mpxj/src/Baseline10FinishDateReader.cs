/*
 * Copies the task's tenth baseline finish date from MPXJ, converted through JavaDate, into
 * Baseline10FinishDate.
 */
using net.sf.mpxj ;

namespace mpxj {

    using sal ;

    class Baseline10FinishDateReader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskBaseline10FinishDate lBaseline10FinishDate = null ;

            java.util.Date lMPXJDate = aMPXJTask.getBaselineFinish( 10 ) ;

            if( lMPXJDate != null ) {
                JavaDate lJavaDate = new JavaDate( lMPXJDate ) ;

                lBaseline10FinishDate = new TaskBaseline10FinishDate( lJavaDate.Value ) ;

            }

            // A null MPXJ date sets the property to null and overwrites any value set before.
            aTask.Baseline10FinishDate = lBaseline10FinishDate ;

        }

    }

}
