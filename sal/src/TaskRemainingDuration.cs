/*
 * CalculatedField holding one TimeValue as a task's remaining duration, set in the constructor and
 * read-only.
 */
namespace sal
{
    public class TaskRemainingDuration : CalculatedField
    {
        private TimeValue _Value;

        public TaskRemainingDuration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
