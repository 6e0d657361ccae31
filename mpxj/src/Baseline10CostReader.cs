/*
 * Copies a task's tenth baseline cost from MPXJ onto the Task. Baseline10Cost stays null when the
 * value is absent or exactly zero.
 */
namespace mpxj {

    using sal;

    class Baseline10CostReader : TaskPropertyReader {

        public override void Read( net.sf.mpxj.Task aMPXJTask, Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag ) {
            TaskBaseline10Cost lBaseline10Cost = null ;

            java.lang.Number lMPXJBaseline10Cost = aMPXJTask.getBaselineCost( 10 ) ;

            if( lMPXJBaseline10Cost != null ) {
                double lCost = lMPXJBaseline10Cost.doubleValue() ;

                if( lCost != 0.0 ) {
                    lBaseline10Cost = new TaskBaseline10Cost( lCost ) ;
                }

            }

            // Assigned every time, so an earlier value is overwritten; for example, 0.0 writes
            // null and 125.5 writes TaskBaseline10Cost(125.5).
            aTask.Baseline10Cost = lBaseline10Cost ;

        }

    }

}
