/*
 * A CustomField wrapping one string for task outline code 6, fixed at construction.
 */
namespace sal
{
    public class TaskOutlineCode6 : CustomField
    {
        string _Value;
        public TaskOutlineCode6(string aTaskOutlineCode6) { _Value = aTaskOutlineCode6; }
        public string Value { get { return _Value; } }
    }
}
