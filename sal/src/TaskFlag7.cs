/*
 * A CustomField wrapping one bool for task flag 7, set at construction.
 */
namespace sal
{
    public class TaskFlag7: CustomField
    {
        bool _Value;
        public TaskFlag7(bool aIsSummary) { _Value = aIsSummary; }
        public bool Value { get { return _Value; } }
    }
}
