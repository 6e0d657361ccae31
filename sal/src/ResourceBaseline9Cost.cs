/*
 * Wraps one double as a resource's Baseline9Cost value, fixed at construction.
 */
namespace sal
{
    public class ResourceBaseline9Cost
    {
        private double _Value;

        public ResourceBaseline9Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
