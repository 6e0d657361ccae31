/*
 * Field subclass holding one TimeValue fixed in the constructor and read through Value.
 */
namespace sal
{
    public class TaskBaseline2Work : Field
    {
        private TimeValue _Value;

        public TaskBaseline2Work(TimeValue aValue)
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
