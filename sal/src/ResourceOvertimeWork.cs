/*
 * Wraps one TimeValue as a resource's overtime work, set in the constructor and read-only
 * afterwards.
 */
namespace sal
{
    public class ResourceOvertimeWork
    {
        private TimeValue _Value;

        public ResourceOvertimeWork(TimeValue aTimeValue)
        {
            _Value = aTimeValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
