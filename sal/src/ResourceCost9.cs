/*
 * Wraps one double for resource cost 9, set only by the constructor.
 */
namespace sal
{
    public class ResourceCost9
    {
        double _Value;
        public ResourceCost9(double aDouble) { _Value = aDouble; }
        public double Value { get { return _Value; } }
    }
}
