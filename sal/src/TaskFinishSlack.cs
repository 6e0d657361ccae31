/*
 * A CalculatedField holding the task's finish slack as a TimeValue that is fixed at construction.
 */
namespace sal
{
    public class TaskFinishSlack: CalculatedField
    {
        TimeValue _Value;
        public TaskFinishSlack(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
