/*
 * CustomField holding one double as a task's Number3 value, fixed at construction.
 */
namespace sal
{
    public class TaskNumber3 : CustomField
    {
        private double _Value;
        public TaskNumber3(double aTaskNumber3)
        {
            _Value = aTaskNumber3;
        }
        public double Value
        {
            get { return _Value; }
        }
    }
}
