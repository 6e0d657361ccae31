/*
 * Wraps one string as a resource's OutlineCode4 value, stored as given and read-only.
 */
namespace sal
{
    public class ResourceOutlineCode4
    {
        private string _Value;

        public ResourceOutlineCode4(string aResourceOutlineCode4)
        {
            _Value = aResourceOutlineCode4;
        }

        public string Value
        {
            get { return _Value; }
        }	
    }
}
