/*
 * Wraps one string as a resource's hyperlink subaddress, stored as given with no checks.
 */
namespace sal
{
    public class ResourceHyperlinkSubaddress
    {
        private string _Value;

        public ResourceHyperlinkSubaddress(string aString)
        {
            _Value = aString;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
