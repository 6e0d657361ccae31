/*
 * Read-only wrapper for a double supplied to the constructor, which Value returns as is.
 */
namespace sal
{
    public class ResourceBaseline3Cost
    {
        private double _Value;

        public ResourceBaseline3Cost(double aValue)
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
