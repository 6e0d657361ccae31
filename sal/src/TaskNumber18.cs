/*
 * A CustomField wrapping one double for task number 18, set at construction.
 */
namespace sal
{
    public class TaskNumber18 : CustomField
    {
        double _Value;
        public TaskNumber18(double aTaskNumber18) { _Value = aTaskNumber18; }
        public double Value { get { return _Value; } }
    }
}
