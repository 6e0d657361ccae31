/*
 * Stores the MPXJ task's work as a TaskWork time value that TimeValueFactory builds from the
 * amount and its unit.
 */
using net.sf.mpxj ;

namespace mpxj {

    using sal ;

    class WorkReader : TaskPropertyReader {

        public WorkReader() {

            _Factory = new TimeValueFactory() ;

        }

        public override void Read(
            net.sf.mpxj.Task aMPXJTask,
            Task aTask,
            net.sf.mpxj.ProjectFile aMPXJProjectFile,
            Project aProject,
            FinderBag aFinderBag ) {

            TaskWork lWork = null ;

            Duration lMPXJDuration = aMPXJTask.getWork() ;

            if( lMPXJDuration != null ) {
                TimeUnit lTimeUnit = lMPXJDuration.getUnits() ;

                double lDuration = lMPXJDuration.getDuration() ;

                // Zero work is stored as null, just like missing work. A unit the factory cannot
                // map makes Read throw.
                if( lDuration != 0 ) {
                    lWork = new TaskWork ( _Factory.Make( lDuration, lTimeUnit ) );
                }

            }

            aTask.Work = lWork ;

        }

        private TimeValueFactory _Factory ;

    }

}
