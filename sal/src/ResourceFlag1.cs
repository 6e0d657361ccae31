/*
 * Wraps one bool for resource flag 1, set only by the constructor.
 */
namespace sal
{
    public class ResourceFlag1
    {
        bool _Value;
        public ResourceFlag1(bool aValue) { _Value = aValue; }
        public bool Value { get { return _Value; } }
    }
}
