/*
 * Read-only bool wrapper. The constructor sets the flag, and Value reads it back.
 */
namespace sal
{
    public class ResourceFlag20
    {
        private bool _Value;

        public ResourceFlag20(bool aValue)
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
