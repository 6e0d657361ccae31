/*
 * Reads custom duration field 10 of an MPXJ task and stores it on the sal task as a time value
 * that TimeValueFactory makes from the amount and unit. The value is null when the duration is
 * absent or zero.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Duration10Reader : TaskPropertyReader
    {
        /// <summary>
        /// Made once in the constructor; every Read call on this instance reuses it.
        /// </summary>
        private TimeValueFactory _Factory;

        public
            Duration10Reader()
        {

            _Factory = new TimeValueFactory();
        }

        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskDuration10 fPropertyValue = null;

            net.sf.mpxj.Duration valueDuration = aMPXJTask.getDuration(10);
            if (valueDuration != null)
            {
                net.sf.mpxj.TimeUnit valueTimeUnit = valueDuration.getUnits();
                double valueDouble = valueDuration.getDuration();

                // For example, 2 weeks becomes Make(2.0, weeks), but 0 minutes yields null.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskDuration10(_Factory.Make(valueDouble, valueTimeUnit));
                }
            }

            aTask.Duration10 = fPropertyValue;
        }
    }
}
