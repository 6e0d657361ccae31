/*
 * A CustomField wrapping one TimeValue for task duration 5, set at construction.
 */
namespace sal
{
    public class TaskDuration5 : CustomField
    {
        TimeValue _Value;
        public TaskDuration5(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
