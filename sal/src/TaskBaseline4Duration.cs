/*
 * A Field holding baseline 4 duration as a TimeValue that is read-only once built.
 */
namespace sal
{
    public class TaskBaseline4Duration: Field
    {
        TimeValue _Value;
        public TaskBaseline4Duration(TimeValue aValue) { _Value = aValue; }

        public TimeValue Value { get { return _Value; } }
    }
}
