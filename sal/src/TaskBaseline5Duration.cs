/*
 * Field subclass that keeps a TimeValue passed at construction. Value returns it and has no
 * setter.
 */
namespace sal
{
    public class TaskBaseline5Duration : sal.Field
    {
        private TimeValue _Value;

        public TaskBaseline5Duration(TimeValue aValue)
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
