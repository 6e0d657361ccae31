/*
 * Reads baseline 5 duration from an MPXJ task and stores it on the sal task as a
 * TaskBaseline5Duration, converting amount and unit through a TimeValueFactory built in the
 * constructor.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Baseline5DurationReader: TaskPropertyReader
    {
        #region constructors

        public Baseline5DurationReader()
        {
            _Factory = new TimeValueFactory();
        }

        #endregion

        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskBaseline5Duration aValue = null;
            net.sf.mpxj.Duration aMPXJValue = aMPXJTask.getBaselineDuration( 5 );
            if ( aMPXJValue != null )
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = aMPXJValue.getUnits();

                double doubleValue = aMPXJValue.getDuration();
                // For example, 3.5 with a day unit reaches Make as that amount and unit, while a
                // duration of 0.0 skips Make and leaves aValue null.
                if ( doubleValue != 0.0 )
                {
                    aValue = new TaskBaseline5Duration( _Factory.Make( doubleValue, mpxjTimeUnit ) );
                }
            }

            // This runs on every path, so a repeated Read replaces an earlier Baseline5Duration,
            // with null for a missing or zero source.
            aTask.Baseline5Duration = aValue;
        }

        #endregion
        #region fields

        private TimeValueFactory _Factory;

        #endregion
    }
}
