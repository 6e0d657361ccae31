/*
 * Reads custom duration field 4 from an MPXJ resource and stores it on the sal resource as a
 * ResourceDuration4. A reused TimeValueFactory converts the amount plus its time unit.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Duration4ResourcePropertyReader: ResourcePropertyReader
    {
        #region constructors

        public Duration4ResourcePropertyReader()
        {
            // One factory per reader instance, shared by all Read calls made through it.
            _Factory = new TimeValueFactory();
        }

        #endregion

        #region methods

        public override void Read( net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            ResourceDuration4 aValue = null;
            net.sf.mpxj.Duration aMPXJValue = aMPXJResource.getDuration( 4 );
            if ( aMPXJValue != null )
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = aMPXJValue.getUnits();

                double doubleValue = aMPXJValue.getDuration();
                // Only the amount decides whether a value is stored: 0.0 in any unit yields null,
                // while 2.0 goes to Make together with its unit.
                if ( doubleValue != 0.0 )
                {
                    aValue = new ResourceDuration4( _Factory.Make( doubleValue, mpxjTimeUnit ) );
                }
            }

            aResource.Duration4 = aValue;
        }

        #endregion
        #region fields

        private TimeValueFactory _Factory;

        #endregion
    }
}
