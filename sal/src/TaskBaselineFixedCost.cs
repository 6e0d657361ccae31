/*
 * CalculatedField subclass holding a double from the constructor. Value returns it, and it cannot
 * be assigned.
 */
namespace sal
{
    public class TaskBaselineFixedCost : CalculatedField
    {
        private double _Value;

        public TaskBaselineFixedCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
