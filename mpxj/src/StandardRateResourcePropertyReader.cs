/*
 * Copies a resource's standard rate onto the sal resource as a ResourceRate made of the rate's
 * amount and a TimeValue suffix carrying the rate's time unit. A missing rate or a zero amount
 * leaves the property null.
 */
using sal;

namespace mpxj
{
    class StandardRateResourcePropertyReader : ResourcePropertyReader
    {
        private TimeValueFactory _Factory;

        public StandardRateResourcePropertyReader()
        {
            _Factory = new TimeValueFactory();
        }

        public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            ResourceStandardRate aPropertyValue = null;
            net.sf.mpxj.Rate aValue = aMPXJResource.getStandardRate();
            if (aValue != null)
            {
                double aValueAmount = aValue.getAmount();
                // A zero amount counts as no rate, whatever its unit.
                if (aValueAmount != 0)
                {
                    // The suffix TimeValue gets a duration of zero. Only its unit matters here,
                    // since the amount already holds the magnitude; a rate of 50 per hour becomes
                    // amount 50 with an hour suffix.
                    double aValueDuration = 0;
                    net.sf.mpxj.TimeUnit aValueUnits = aValue.getUnits();
                    TimeValue aRateSufix = _Factory.Make(aValueDuration, aValueUnits);
                    ResourceRate aRate = new ResourceRate(aValueAmount, aRateSufix);
                    aPropertyValue = new ResourceStandardRate(aRate);
                }
            }
            aResource.StandardRate = aPropertyValue;
        }
    }
}
