/*
 * Holds a resource's actual overtime work as a TimeValue set at construction.
 */
namespace sal
{
    public class ResourceActualOvertimeWork
    {
        TimeValue _Value;
        public ResourceActualOvertimeWork(TimeValue aTimeValue) { _Value = aTimeValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
