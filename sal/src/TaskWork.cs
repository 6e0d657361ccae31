/*
 * CalculatedField holding one TimeValue as a task's work, fixed at construction.
 */
namespace sal
{
    public class TaskWork : CalculatedField
    {
        private TimeValue _Value;

        public TaskWork(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
