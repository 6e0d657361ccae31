/*
 * A CustomField wrapping one TimeValue for task duration 6, set only by the constructor.
 */
namespace sal
{
    public class TaskDuration6: CustomField
    {
        
        TimeValue _Value;
        public TaskDuration6(TimeValue aValue) { _Value = aValue; }

        public TimeValue Value { get { return _Value; } }
    }
}
