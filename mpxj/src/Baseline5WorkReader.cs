/*
 * Reads baseline 5 work from an MPXJ task and stores it on the sal task as a time value that the
 * factory builds from the duration's amount and unit. A null or zero duration sets the property to
 * null.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Baseline5WorkReader : TaskPropertyReader
    {
        /// <summary>
        /// Created once in the constructor and reused by every Read call on this reader.
        /// </summary>
        private TimeValueFactory _Factory;

        public
            Baseline5WorkReader()
        {

            _Factory = new TimeValueFactory();
        }

        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskBaseline5Work fPropertyValue = null;

            net.sf.mpxj.Duration valueDuration = aMPXJTask.getBaselineWork(5);
            if (valueDuration != null)
            {
                net.sf.mpxj.TimeUnit valueTimeUnit = valueDuration.getUnits();
                double valueDouble = valueDuration.getDuration();

                // Only the amount is tested, so 0 in any unit, such as 0 hours, gives null.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskBaseline5Work(_Factory.Make(valueDouble, valueTimeUnit));
                }
            }

            aTask.Baseline5Work = fPropertyValue;
        }
    }
}
