/*
 * Holds a bool from the constructor and returns it through Value, which has no setter.
 */
namespace sal
{
    public class ResourceFlag2
    {
        private bool _Value;

        public ResourceFlag2(bool aValue)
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
