/*
 * Wraps one TimeValue as a resource's work, set in the constructor and read-only.
 */
namespace sal
{
    public class ResourceWork
    {
        private TimeValue _Value;

        public ResourceWork(TimeValue aTimeValue)
        {
            _Value = aTimeValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
