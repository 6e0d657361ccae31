/*
 * Converts a task's baseline duration into a sal time value through TimeValueFactory, keeping the
 * MPXJ unit alongside the amount. A null or zero duration sets the sal property to null.
 */
using System;
using net.sf.mpxj;


using Duration = net.sf.mpxj.Duration;

namespace mpxj
{
    internal class BaselineDurationReader : TaskPropertyReader
    {
        /// <summary>
        /// Created once per reader and shared by all of its Read calls.
        /// </summary>
        private TimeValueFactory _Factory;

        public
            BaselineDurationReader()
        {

            _Factory = new TimeValueFactory();
        }

        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskBaselineDuration fPropertyValue = null;

            Duration valueDuration = aMPXJTask.getBaselineDuration();
            if (valueDuration != null)
            {
                net.sf.mpxj.TimeUnit valueTimeUnit = valueDuration.getUnits();
                double valueDouble = valueDuration.getDuration();

                // For example, 3.5 days is passed to Make as (3.5, days), while 0 of any unit is
                // dropped.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskBaselineDuration(_Factory.Make(valueDouble, valueTimeUnit));
                }
            }

            aTask.BaselineDuration = fPropertyValue;
        }
    }
}
