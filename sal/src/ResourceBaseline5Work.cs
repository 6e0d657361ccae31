/*
 * Keeps a TimeValue given at construction and returns the same reference from Value.
 */
namespace sal
{
    public class ResourceBaseline5Work
    {
        private TimeValue _Value;

        public ResourceBaseline5Work(TimeValue aValue)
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
