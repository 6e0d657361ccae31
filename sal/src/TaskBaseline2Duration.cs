/*
 * Field subclass that stores a TimeValue at construction and exposes the same reference through
 * the getter-only Value.
 */
namespace sal
{
    public class TaskBaseline2Duration : sal.Field
    {
        private TimeValue _Value;

        public TaskBaseline2Duration(TimeValue aValue)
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
