/*
 * Wraps one double as a resource's Number10 value, fixed at construction.
 */
namespace sal
{
    public class ResourceNumber10
    {
        private double _Value;

        public ResourceNumber10(double aValue10)
        {
            _Value = aValue10;
        }

        public double Value
        {
            get { return _Value; }
        }	
    }
}
