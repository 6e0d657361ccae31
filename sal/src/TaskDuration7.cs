/*
 * CustomField subclass storing a TimeValue from the constructor. Value returns the same reference.
 */
namespace sal
{
    public class TaskDuration7 : CustomField
    {
        private TimeValue _Value;

        public TaskDuration7(TimeValue aValue)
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
