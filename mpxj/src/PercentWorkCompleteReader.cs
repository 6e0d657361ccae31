/*
 * Stores the task's MPXJ percentage of work complete on the Task as a whole number.
 * PercentWorkComplete stays null when MPXJ has no value or the value is zero.
 */
namespace mpxj {

    using sal ;

    class PercentWorkCompleteReader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {

            TaskPercentWorkComplete lPercentWorkComplete = null ;

            java.lang.Number lMPXJPercentWorkComplete = aMPXJTask.getPercentageWorkComplete() ;

            if( lMPXJPercentWorkComplete != null ) {
                // intValue truncates toward zero, so 0.4 becomes 0 and the property stays null,
                // while 57.9 becomes 57.
                int lPercentageWorkComplete = lMPXJPercentWorkComplete.intValue() ;

                if( lPercentageWorkComplete != 0 ) {
                    lPercentWorkComplete = new TaskPercentWorkComplete( lPercentageWorkComplete ) ;
                }

            }

            aTask.PercentWorkComplete = lPercentWorkComplete ;

        }

    }

}
