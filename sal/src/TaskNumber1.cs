/*
 * CustomField holding one double as a task's Number1 value, fixed at construction.
 */
namespace sal
{
    public class TaskNumber1 : CustomField
    {
        private double _Value;
        public TaskNumber1(double aTaskNumber1)
        {
            _Value = aTaskNumber1;
        }
        public double Value
        {
            get { return _Value; }
        }
    }
}
