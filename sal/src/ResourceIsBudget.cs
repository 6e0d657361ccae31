/*
 * Holds whether a resource is a budget resource, as a bool fixed at construction.
 */
namespace sal
{
    public class ResourceIsBudget
    {
        bool _Value;
        public ResourceIsBudget(bool aBool) { _Value = aBool; }
        public bool Value { get { return _Value; } }
    }
}
