/*
 * Wraps one TimeValue as a resource's work variance, set in the constructor and read-only.
 */
namespace sal
{
    public class ResourceWorkVariance
    {
        private TimeValue _Value;

        public ResourceWorkVariance(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }	
    }
}
