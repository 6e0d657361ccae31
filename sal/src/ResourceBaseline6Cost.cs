/*
 * Stores a double from the constructor. Value returns it, and there is no setter.
 */
namespace sal
{
    public class ResourceBaseline6Cost
    {
        private double _Value;

        public ResourceBaseline6Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
