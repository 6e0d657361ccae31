/*
 * Holds a resource's percent of work complete as an int fixed at construction.
 */
namespace sal
{
    public class ResourcePercentWorkComplete
    {
        int _Value;
        public ResourcePercentWorkComplete(int aInteger) { _Value = aInteger; }
        public int Value { get { return _Value; } }
    }
}
