/*
 * Holds a resource's baseline 6 work as a TimeValue fixed at construction.
 */
namespace sal
{    
    public class ResourceBaseline6Work
    {
        TimeValue _Value;
        public ResourceBaseline6Work(TimeValue aValue) { _Value = aValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
