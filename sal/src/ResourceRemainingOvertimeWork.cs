/*
 * Holds a resource's remaining overtime work as a TimeValue, read-only after construction.
 */
namespace sal
{
    public class ResourceRemainingOvertimeWork
    {
        TimeValue _Value;
        public ResourceRemainingOvertimeWork(TimeValue aTimeValue) { _Value = aTimeValue; }
        public TimeValue Value { get { return _Value; } }
    }
}
