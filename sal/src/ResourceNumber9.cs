/*
 * Holds a double fixed at construction. Value is getter-only and returns it as is.
 */
namespace sal
{
    public class ResourceNumber9
    {
        private double _Value;

        public ResourceNumber9(double aValue9)
        {
            _Value = aValue9;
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
