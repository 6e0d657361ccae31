/*
 * Wraps a TimeValue fixed at construction. Value returns the same reference that was passed in.
 */
namespace sal
{
    public class ResourceDuration10
    {
        private TimeValue _Value;

        public ResourceDuration10(TimeValue aTimeValue)
        {
            _Value = aTimeValue;
        }

        public TimeValue Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
