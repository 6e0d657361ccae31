/*
 * Field holding one TimeValue as a task's Baseline3Work value, fixed at construction.
 */
namespace sal
{
    public class TaskBaseline3Work : Field
    {
        private TimeValue _Value;

        public TaskBaseline3Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
