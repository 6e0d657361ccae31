/*
 * Wraps one bool saying whether a resource is overallocated, fixed at construction.
 */
namespace sal
{
    public class ResourceOverallocated
    {
        private bool _Value;

        public ResourceOverallocated(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
