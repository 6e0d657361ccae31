/*
 * Wraps one double as a resource's Number11 value, fixed at construction.
 */
namespace sal
{
    public class ResourceNumber11
    {
        private double _Value;

        public ResourceNumber11(double aValue11)
        {
            _Value = aValue11;
        }

        public double Value
        {
            get { return _Value; }
        }	
    }
}
