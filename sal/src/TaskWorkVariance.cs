/*
 * CalculatedField holding one TimeValue as a task's work variance, set in the constructor and
 * read-only.
 */
namespace sal
{
    public class TaskWorkVariance : CalculatedField
    {
        private TimeValue _Value;

        public TaskWorkVariance(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
