/*
 * Holds a per-use cost rate as a double that is fixed once constructed.
 */
namespace sal
{
    public class CostRateCostPerUse
    {
        double _Value;
        public CostRateCostPerUse(double aDouble) { _Value = aDouble; }
        public double Value { get { return _Value; } }
    }
}
