/*
 * Wraps one double for resource cost 8, set only by the constructor.
 */
namespace sal
{
    public class ResourceCost8
    {
        double _Value;
        public ResourceCost8(double aDouble) { _Value = aDouble; }
        public double Value { get { return _Value; } }
    }
}
