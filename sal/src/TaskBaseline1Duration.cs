/*
 * A Field holding baseline 1 duration as a TimeValue that is fixed at construction.
 */
namespace sal
{
    public class TaskBaseline1Duration: Field
    {
        TimeValue _Value;
        public TaskBaseline1Duration(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
