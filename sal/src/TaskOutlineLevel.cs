/*
 * A CalculatedField holding the task's outline level as an int that is fixed at construction.
 */
namespace sal
{
    public class TaskOutlineLevel: CalculatedField
    {
        int _Value;
        public TaskOutlineLevel(int aTaskOutlineLevel) { _Value = aTaskOutlineLevel; }
        public int Value { get { return _Value; } }
    }
}
