/*
 * Wraps one string as a resource's Text18 value, fixed at construction.
 */
namespace sal
{
    public class ResourceText18
    {
        private string _Value;

        public ResourceText18(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
