/*
 * CustomField holding one bool as a task's Flag19 value, fixed at construction.
 */
namespace sal
{
    public class TaskFlag19 : CustomField
    {
        private bool _Value;

        public TaskFlag19(bool aIsSummary)
        {
            _Value = aIsSummary;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
