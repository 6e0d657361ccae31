/*
 * CalculatedField holding one TimeValue as a task's overtime work, set in the constructor and
 * read-only.
 */
namespace sal
{
    public class TaskOvertimeWork : CalculatedField
    {
        private TimeValue _Value;

        public TaskOvertimeWork(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
