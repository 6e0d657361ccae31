/*
 * CustomField subclass that wraps a TimeValue handed to the constructor and returns it unchanged.
 */
namespace sal
{
    public class TaskDuration9 : CustomField
    {
        private TimeValue _Value;

        public TaskDuration9(TimeValue aValue)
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
