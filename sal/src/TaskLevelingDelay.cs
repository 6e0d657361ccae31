/*
 * A CalculatedField holding the task's leveling delay as a TimeValue that is fixed at
 * construction.
 */
namespace sal
{
    public class TaskLevelingDelay: CalculatedField
    {
        TimeValue _Value;
        public TaskLevelingDelay(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
