/*
 * Wraps a TimeValue passed to the constructor and exposes it through a getter with no setter.
 */
namespace sal
{
    public class ResourceActualWork
    {
        private TimeValue _Value;

        public ResourceActualWork(TimeValue aTimeValue)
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
