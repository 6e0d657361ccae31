/*
 * A CalculatedField holding the task's physical percent complete as an int, which is set once by
 * the constructor and exposed through the read-only Value property.
 */
namespace sal
{
    public class TaskPhysicalPercentComplete: CalculatedField
    {
        int _Value;
        public TaskPhysicalPercentComplete(int aTaskPhysicalPercentComplete) { _Value = aTaskPhysicalPercentComplete; }
        public int Value { get { return _Value; } }
    }
}
