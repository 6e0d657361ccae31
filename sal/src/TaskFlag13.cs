/*
 * A CustomField wrapping one bool for task flag 13, set at construction.
 */
namespace sal
{
    public class TaskFlag13: CustomField
    {
        bool _Value;
        public TaskFlag13(bool aIsSummary) { _Value = aIsSummary; }
        public bool Value { get { return _Value; } }
    }
}
