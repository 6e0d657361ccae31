/*
 * Reads custom duration field 3 of an MPXJ task and stores it on the sal task as a time value that
 * TimeValueFactory makes from the amount and unit. The value is null when the duration is absent
 * or zero.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Duration3Reader : TaskPropertyReader
    {
        /// <summary>
        /// Made once in the constructor; every Read call on this instance reuses it.
        /// </summary>
        private TimeValueFactory _Factory;

        public
            Duration3Reader()
        {

            _Factory = new TimeValueFactory();
        }

        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskDuration3 fPropertyValue = null;

            net.sf.mpxj.Duration valueDuration = aMPXJTask.getDuration(3);
            if (valueDuration != null)
            {
                net.sf.mpxj.TimeUnit valueTimeUnit = valueDuration.getUnits();
                double valueDouble = valueDuration.getDuration();

                // For example, 1.5 days becomes Make(1.5, days), but 0 of any unit yields null.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskDuration3(_Factory.Make(valueDouble, valueTimeUnit));
                }
            }

            aTask.Duration3 = fPropertyValue;
        }
    }
}
