/*
 * Wraps one bool as a resource's Flag6 value, fixed at construction.
 */
namespace sal
{
    public class ResourceFlag6
    {
        private bool _Value;

        public ResourceFlag6(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
