/*
 * A CustomField wrapping one bool for task flag 14, set at construction.
 */
namespace sal
{
    public class TaskFlag14: CustomField
    {
        bool _Value;
        public TaskFlag14(bool aIsSummary) { _Value = aIsSummary; }
        public bool Value { get { return _Value; } }
    }
}
