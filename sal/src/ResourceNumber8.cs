/*
 * Wraps one double for resource number 8, set only by the constructor.
 */
namespace sal
{
    public class ResourceNumber8
    {
        double _Value;
        public ResourceNumber8(double aValue8) { _Value = aValue8; }
        public double Value { get { return _Value; } }
    }
}
