/*
 * Wraps one TimeValue as a resource's Duration1 value, fixed at construction.
 */
namespace sal
{
    public class ResourceDuration1
    {
        private TimeValue _Value;

        public ResourceDuration1(TimeValue aTimeValue)
        {
            _Value = aTimeValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
