/*
 * Field subclass that wraps a TimeValue fixed at construction and exposed read-only.
 */
namespace sal
{
    public class TaskBaseline8Duration : Field
    {
        private TimeValue _Value;

        public TaskBaseline8Duration(TimeValue aValue)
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
