/*
 * CustomField holding one double as a task's Number2 value, fixed at construction.
 */
namespace sal
{
    public class TaskNumber2 : CustomField
    {
        private double _Value;

        public TaskNumber2(double aTaskNumber2)
        {
            _Value = aTaskNumber2;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
