/*
 * Copies a resource's baseline 3 work, a duration with its own time unit, onto the sal resource.
 * The value becomes a TimeValue built by the reader's factory, and a missing or zero duration
 * leaves the property null.
 */
using sal;

namespace mpxj
{
    class Baseline3WorkResourcePropertyReader : ResourcePropertyReader
    {
        /// <summary>
        /// Built once in the constructor and reused for every resource this reader handles.
        /// </summary>
        private TimeValueFactory _Factory;

        public Baseline3WorkResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceBaseline3Work aPropertyValue = null;
            net.sf.mpxj.Duration aValue = aMPXJResource.getBaselineWork(3);
            if (aValue != null)
            {
                net.sf.mpxj.TimeUnit aValueUnits = aValue.getUnits();
                double aValueDuration = aValue.getDuration();
                // Only the magnitude is tested, so a zero in any unit, for example 0 days, gives
                // null.
                if (aValueDuration != 0.0)
                {
                    aPropertyValue = new ResourceBaseline3Work(_Factory.Make(aValueDuration, aValueUnits));
                }
            }
            aResource.Baseline3Work = aPropertyValue;
        }
    }
}
