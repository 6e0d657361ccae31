/*
 * A Field holding baseline 6 work as a TimeValue fixed at construction.
 */
namespace sal
{
    public class TaskBaseline6Work : Field
    {
        TimeValue _Value;
        public TaskBaseline6Work(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
