/*
 * A CalculatedField holding the caller's Set of Relation objects; Value returns that same set.
 */
namespace sal
{
    public class TaskPredecessors: CalculatedField
    {
        Set<Relation> _Value;
        public TaskPredecessors(Set<Relation> aValue) { _Value = aValue; }
        public Set<Relation> Value { get { return _Value; } }
    }
}
