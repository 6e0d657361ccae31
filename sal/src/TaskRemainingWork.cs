/*
 * CalculatedField subclass storing a TimeValue from its constructor. Value returns it, and no
 * setter exists.
 */
namespace sal
{
    public class TaskRemainingWork : sal.CalculatedField
    {
        private TimeValue _Value;

        public TaskRemainingWork(TimeValue aValue)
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
