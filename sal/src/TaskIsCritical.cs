/*
 * A CalculatedField recording as a bool whether the task is critical; it is fixed at construction.
 */
namespace sal
{
    public class TaskIsCritical: CalculatedField
    {
        bool _Value;
        public TaskIsCritical(bool aTaskIsCritical) { _Value = aTaskIsCritical; }
        public bool Value { get { return _Value; } }
    }
}
