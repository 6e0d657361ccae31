/*
 * Wraps one bool that says whether a relation is external, fixed at construction.
 */
namespace sal
{
    public class RelationIsExternal
    {
        private bool _Value;

        public RelationIsExternal(bool aIsExternal)
        {
            _Value = aIsExternal;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
