/*
 * Wraps one TimeValue as a resource's Baseline8Work value, fixed at construction.
 */
namespace sal
{
    public class ResourceBaseline8Work
    {
        private TimeValue _Value;

        public ResourceBaseline8Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
