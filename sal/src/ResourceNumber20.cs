/*
 * Wraps a double supplied to the constructor and returns it unchanged through Value.
 */
namespace sal
{
    public class ResourceNumber20
    {
        private double _Value;

        public ResourceNumber20(double aValue20)
        {
            _Value = aValue20;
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
