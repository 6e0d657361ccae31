/*
 * CalculatedField subclass holding a TimeValue fixed at construction and returned by the
 * getter-only Value.
 */
namespace sal
{
    public class TaskFreeSlack : CalculatedField
    {
        private TimeValue _Value;

        public TaskFreeSlack(TimeValue aValue)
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
