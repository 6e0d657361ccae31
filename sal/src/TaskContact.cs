/*
 * A CalculatedField holding the task contact string set at construction.
 */
namespace sal
{
    public class TaskContact : CalculatedField
    {
        string _Value;
        public TaskContact(string aTaskContact) { _Value = aTaskContact; }
        public string Value { get { return _Value; } }
    }
}
