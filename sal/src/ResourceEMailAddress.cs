/*
 * Holds a resource's e-mail address string, fixed once it is constructed.
 */
namespace sal
{
    public class ResourceEMailAddress
    {
        string _Value;
        public ResourceEMailAddress(string aString) { _Value = aString; }
        public string Value { get { return _Value; } }
    }
}
