/*
 * Wraps one double for resource number 7, set only by the constructor.
 */
namespace sal
{
    public class ResourceNumber7
    {
        double _Value;
        public ResourceNumber7(double aValue7) { _Value = aValue7; }
        public double Value { get { return _Value; } }
    }
}
