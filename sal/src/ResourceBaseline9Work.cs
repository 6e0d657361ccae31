/*
 * Holds a resource's baseline 9 work as a TimeValue, read-only after construction.
 */
namespace sal
{
    public class ResourceBaseline9Work
    {
        TimeValue _Value;
        public ResourceBaseline9Work(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
