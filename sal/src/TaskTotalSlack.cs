/*
 * CalculatedField holding one TimeValue as a task's total slack, set in the constructor and
 * read-only.
 */
namespace sal
{
    public class TaskTotalSlack : CalculatedField
    {
        private TimeValue _Value;

        public TaskTotalSlack(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
