/*
 * A CustomField wrapping one double for task cost 9, read-only after construction.
 */
namespace sal
{
    public class TaskCost9 : CustomField
    {
        double _Value;
        public TaskCost9(double aValue) { _Value = aValue; }
        public double Value { get { return _Value; } }
    }
}
