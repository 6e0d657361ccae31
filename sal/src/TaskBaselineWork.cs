/*
 * CalculatedField holding one TimeValue as a task's baseline work, set in the constructor and
 * read-only.
 */
namespace sal
{
    public class TaskBaselineWork : CalculatedField
    {
        private TimeValue _Value;

        public TaskBaselineWork(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
