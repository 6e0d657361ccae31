/*
 * Copies a resource's remaining overtime work, a duration with its own time unit, onto the sal
 * resource. The value becomes a TimeValue from the reader's factory, and a missing or zero
 * duration leaves the property null.
 */
using sal;

namespace mpxj
{
    class RemainingOvertimeWorkResourcePropertyReader : ResourcePropertyReader
    {
        /// <summary>
        /// Built once in the constructor and reused for every resource this reader handles.
        /// </summary>
        private TimeValueFactory _Factory;

        public RemainingOvertimeWorkResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceRemainingOvertimeWork aPropertyValue = null;
            net.sf.mpxj.Duration aValue = aMPXJResource.getRemainingOvertimeWork();
            if (aValue != null)
            {
                net.sf.mpxj.TimeUnit aValueUnits = aValue.getUnits();
                double aValueDuration = aValue.getDuration();
                // Only the magnitude is tested, so a zero in any unit, for example 0 hours, gives
                // null.
                if (aValueDuration != 0.0)
                {
                    aPropertyValue = new ResourceRemainingOvertimeWork(_Factory.Make(aValueDuration, aValueUnits));
                }
            }
            // Assigned on every call, so a resource without this value gets null.
            aResource.RemainingOvertimeWork = aPropertyValue;
        }
    }
}
