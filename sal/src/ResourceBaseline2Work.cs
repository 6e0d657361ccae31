/*
 * Read-only wrapper around a TimeValue. The constructor is the only place the value is set.
 */
namespace sal
{
    public class ResourceBaseline2Work
    {
        private TimeValue _Value;

        public ResourceBaseline2Work(TimeValue aValue)
        {
            _Value = aValue;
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
