/*
 * Wraps one double as a resource's Number12 value, fixed at construction.
 */
namespace sal
{
    public class ResourceNumber12
    {
        private double _Value;

        public ResourceNumber12(double aValue12)
        {
            _Value = aValue12;
        }

        public double Value
        {
            get { return _Value; }
        }	
    }
}
