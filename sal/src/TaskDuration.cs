/*
 * CalculatedField subclass wrapping a TimeValue set by the constructor and read only through
 * Value.
 */
namespace sal
{
    public class TaskDuration : CalculatedField
    {
        private TimeValue _Value;

        public TaskDuration(TimeValue aValue)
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
