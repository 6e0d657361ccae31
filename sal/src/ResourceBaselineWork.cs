/*
 * Wraps one TimeValue as a resource's baseline work, set in the constructor and read-only
 * afterwards.
 */
namespace sal
{
    public class ResourceBaselineWork
    {
        private TimeValue _Value;

        public ResourceBaselineWork(TimeValue aTimeValue)
        {
            _Value = aTimeValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
