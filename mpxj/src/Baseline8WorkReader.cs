/*
 * Transfers baseline 8 work from an MPXJ task to the sal task's Baseline8Work. A TimeValueFactory,
 * made once per reader instance, turns the MPXJ amount and time unit into the sal time value.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Baseline8WorkReader: TaskPropertyReader
    {
        #region constructors

        public Baseline8WorkReader()
        {
            _Factory = new TimeValueFactory();
        }

        #endregion

        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskBaseline8Work aValue = null;
            net.sf.mpxj.Duration aMPXJValue = aMPXJTask.getBaselineWork( 8 );
            if ( aMPXJValue != null )
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = aMPXJValue.getUnits();

                double doubleValue = aMPXJValue.getDuration();
                if ( doubleValue != 0.0 )
                {
                    // Make receives both amount and unit, so 8 hours and 8 days produce different
                    // values; only a non-null, non-zero amount gets this far.
                    aValue = new TaskBaseline8Work( _Factory.Make( doubleValue, mpxjTimeUnit ) );
                }
            }

            aTask.Baseline8Work = aValue;
        }

        #endregion
        #region fields

        private TimeValueFactory _Factory;

        #endregion
    }
}
