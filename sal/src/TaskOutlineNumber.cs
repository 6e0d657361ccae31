/*
 * A CalculatedField holding the task's outline number as a string that is fixed at construction.
 */
namespace sal
{
    public class TaskOutlineNumber: CalculatedField
    {
        string _Value;
        public TaskOutlineNumber(string aTaskOutlineNumber) { _Value = aTaskOutlineNumber; }
        public string Value { get { return _Value; } }
    }
}
