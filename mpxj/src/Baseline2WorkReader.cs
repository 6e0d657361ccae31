/*
 * Copies a task's baseline 2 work from an MPXJ task onto a sal task as a TaskBaseline2Work. The
 * MPXJ amount and its time unit go to a TimeValueFactory, which the constructor creates once and
 * every Read call reuses.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class Baseline2WorkReader: TaskPropertyReader
    {
        #region constructors

        public Baseline2WorkReader()
        {
            _Factory = new TimeValueFactory();
        }

        #endregion

        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskBaseline2Work aValue = null;
            net.sf.mpxj.Duration aMPXJValue = aMPXJTask.getBaselineWork( 2 );
            if ( aMPXJValue != null )
            {
                net.sf.mpxj.TimeUnit mpxjTimeUnit = aMPXJValue.getUnits();

                double doubleValue = aMPXJValue.getDuration();
                // Zero work counts as absent: 0.0 (and -0.0, which compares equal) leaves aValue
                // null, so Baseline2Work is cleared instead of holding a zero.
                if ( doubleValue != 0.0 )
                {
                    aValue = new TaskBaseline2Work( _Factory.Make( doubleValue, mpxjTimeUnit ) );
                }
            }

            aTask.Baseline2Work = aValue;
        }

        #endregion
        #region fields

        private TimeValueFactory _Factory;

        #endregion
    }
}
