/*
 * Wraps one ResourceRate as a resource's standard rate. Unlike CostRateStandardRate it holds no
 * Format and has no setter.
 */
namespace sal
{
    public class ResourceStandardRate
    {
        private ResourceRate _Rate;

        public ResourceStandardRate(ResourceRate aResourceRate)
        {
            _Rate = aResourceRate;
        }

        public ResourceRate Rate
        {
            get { return _Rate; }
        }
    }
}
