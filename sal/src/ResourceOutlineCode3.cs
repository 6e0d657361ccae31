/*
 * Wraps one string as a resource's OutlineCode3 value, stored as given and read-only.
 */
namespace sal
{
    public class ResourceOutlineCode3
    {
        private string _Value;

        public ResourceOutlineCode3(string aResourceOutlineCode3)
        {
            _Value = aResourceOutlineCode3;
        }

        public string Value
        {
            get { return _Value; }
        }	
    }
}
