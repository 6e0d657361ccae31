/*
 * Wraps one double as a resource's cost variance, fixed at construction.
 */
namespace sal
{
    public class ResourceCostVariance
    {
        private double _Value;

        public ResourceCostVariance(double aDouble)
        {
            _Value = aDouble;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
