/*
 * A CustomField wrapping one double for task number 17, set at construction.
 */
namespace sal
{
    public class TaskNumber17 : CustomField
    {
        double _Value;
        public TaskNumber17(double aTaskNumber17) { _Value = aTaskNumber17; }
        public double Value { get { return _Value; } }
    }
}
