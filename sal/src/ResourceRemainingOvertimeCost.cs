/*
 * Wraps one double as a resource's remaining overtime cost, set in the constructor and read-only.
 */
namespace sal
{
    public class ResourceRemainingOvertimeCost
    {
        private double _Value;

        public ResourceRemainingOvertimeCost(double aDouble)
        {
            _Value = aDouble;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
