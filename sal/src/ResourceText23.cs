/*
 * Wraps one string for resource text 23, set only by the constructor.
 */
namespace sal
{
    public class ResourceText23
    {
        string _Value;
        public ResourceText23(string aValue) { _Value = aValue; }
        public string Value { get { return _Value; } }
    }
}
