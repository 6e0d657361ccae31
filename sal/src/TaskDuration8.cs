/*
 * CustomField subclass holding one TimeValue fixed at construction and exposed without a setter.
 */
namespace sal
{
    public class TaskDuration8 : CustomField
    {
        private TimeValue _Value;

        public TaskDuration8(TimeValue aValue)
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
