/*
 * Wraps one string as a resource's OutlineCode5 value, stored as given and read-only.
 */
namespace sal
{
    public class ResourceOutlineCode5
    {
        private string _Value;

        public ResourceOutlineCode5(string aResourceOutlineCode5)
        {
            _Value = aResourceOutlineCode5;
        }

        public string Value
        {
            get { return _Value; }
        }	
    }
}
