/*
 * A CustomField wrapping one string for task text 20, set at construction.
 */
namespace sal
{
    public class TaskText20: CustomField
    {
        string _Value;
        public TaskText20(string aValue) { _Value = aValue; }
        public string Value { get { return _Value; } }
    }
}
