/*
 * Holds a TimeValue as the lag amount. It is set once in the constructor and exposed read-only.
 */
namespace sal
{
    public class RelationLag
    {
        private TimeValue _Value;

        public RelationLag(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
