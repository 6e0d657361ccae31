/*
 * Stores one bool given at construction. Nothing in the class can change it later.
 */
namespace sal
{
    public class ResourceFlag3
    {
        private bool _Value;

        public ResourceFlag3(bool aValue)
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
