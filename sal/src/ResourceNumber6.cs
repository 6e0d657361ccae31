/*
 * Wraps one double for resource number 6, set only by the constructor.
 */
namespace sal
{
    public class ResourceNumber6
    {
        double _Value;
        public ResourceNumber6(double aValue6) { _Value = aValue6; }
        public double Value { get { return _Value; } }
    }
}
