/*
 * A CustomField wrapping one string for task outline code 5, fixed at construction.
 */
namespace sal
{
    public class TaskOutlineCode5 : CustomField
    {
        string _Value;
        public TaskOutlineCode5(string aTaskOutlineCode5) { _Value = aTaskOutlineCode5; }
        public string Value { get { return _Value; } }
    }
}
