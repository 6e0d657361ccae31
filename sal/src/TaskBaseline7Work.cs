/*
 * Field subclass storing a TimeValue set in the constructor and returned unchanged by Value.
 */
namespace sal
{
    public class TaskBaseline7Work : Field
    {
        private TimeValue _Value;

        public TaskBaseline7Work(TimeValue aValue)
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
