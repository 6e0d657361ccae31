/*
 * A CalculatedField recording whether the task is effort driven, fixed at construction.
 */
namespace sal
{
    public class TaskIsEffortDriven: CalculatedField
    {
        bool _Value;
        public TaskIsEffortDriven(bool aBool) { _Value = aBool; }
        public bool Value { get { return _Value; } }
    }
}
