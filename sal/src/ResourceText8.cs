/*
 * Wraps one string as a resource's Text8 value, fixed at construction.
 */
namespace sal
{
    public class ResourceText8
    {
        private string _Value;

        public ResourceText8(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
