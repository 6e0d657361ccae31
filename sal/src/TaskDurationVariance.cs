/*
 * CalculatedField subclass keeping a TimeValue from the constructor. The getter-only Value returns
 * it, so it cannot be reassigned.
 */
namespace sal
{
    public class TaskDurationVariance : CalculatedField
    {
        private TimeValue _Value;

        public TaskDurationVariance(TimeValue aValue)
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
