/*
 * Holds a resource's baseline 7 cost as a double fixed at construction.
 */
namespace sal
{
    public class ResourceBaseline7Cost
    {
        double _Value;
        public ResourceBaseline7Cost(double aValue) { _Value = aValue; }
        public double Value { get { return _Value; } }
    }
}
