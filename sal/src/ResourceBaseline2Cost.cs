/*
 * Wraps one double as a resource's Baseline2Cost value, fixed at construction.
 */
namespace sal
{
    public class ResourceBaseline2Cost
    {
        private double _Value;

        public ResourceBaseline2Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
