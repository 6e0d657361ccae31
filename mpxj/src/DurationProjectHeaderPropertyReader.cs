/*
 * Sets the project header's Duration from the MPXJ header by turning the amount and its unit into
 * a sal time value through TimeValueFactory.
 */
using net.sf.mpxj ;

namespace mpxj {

    using sal ;

    class DurationProjectHeaderPropertyReader : ProjectHeaderPropertyReader {

        public DurationProjectHeaderPropertyReader() {

            _Factory = new TimeValueFactory() ;
        }

        public override void Read(
            string aFileName,
            ProjectFile aMPXJProjectFile,
            Project aProject,
            net.sf.mpxj.ProjectHeader aMPXJHeader,
            ProjectHeader aHeader,
            FinderBag aFinderBag ) {

            ProjectHeaderDuration lDuration = null ;

            Duration lMPXJDuration = aMPXJHeader.getDuration() ;

            if( lMPXJDuration != null ) {
                TimeUnit lTimeUnit = lMPXJDuration.getUnits() ;
                double lDouble = lMPXJDuration.getDuration() ;

                // A zero amount counts as no duration and leaves the header's Duration null. A
                // unit the factory does not map makes Make throw, and the exception passes out of
                // Read.
                if( lDouble != 0.0 ) {
                    lDuration = new ProjectHeaderDuration( _Factory.Make( lDouble, lTimeUnit ) ) ;

                }

            }

            aHeader.Duration = lDuration ;

        }

        private TimeValueFactory _Factory ;

    }

}
