/*
 * Copies a resource's duration 9 field, a duration with its own time unit, onto the sal resource.
 * The value becomes a TimeValue built by the reader's factory, and a missing or zero duration
 * leaves the property null.
 */
using sal;

namespace mpxj
{
    class Duration9ResourcePropertyReader : ResourcePropertyReader
    {
        /// <summary>
        /// Built once in the constructor and reused for every resource this reader handles.
        /// </summary>
        private TimeValueFactory _Factory;

        public Duration9ResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceDuration9 aPropertyValue = null;
            net.sf.mpxj.Duration aValue = aMPXJResource.getDuration(9);
            if (aValue != null)
            {
                net.sf.mpxj.TimeUnit aValueUnits = aValue.getUnits();
                double aValueDuration = aValue.getDuration();
                // Only the magnitude is tested, so a zero in any unit, for example 0 weeks, gives
                // null.
                if (aValueDuration != 0.0)
                {
                    aPropertyValue = new ResourceDuration9(_Factory.Make(aValueDuration, aValueUnits));
                }
            }
            aResource.Duration9 = aPropertyValue;
        }
    }
}
