/*
 * Wraps a bool fixed at construction and exposed through the getter-only Value property.
 */
namespace sal
{
    public class ResourceFlag4
    {
        private bool _Value;

        public ResourceFlag4(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
