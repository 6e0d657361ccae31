/*
 * CalculatedField subclass holding a TimeValue set by the constructor and exposed without a
 * setter.
 */
namespace sal
{
    public class TaskActualWork : CalculatedField
    {
        private TimeValue _Value;

        public TaskActualWork(TimeValue aValue)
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
