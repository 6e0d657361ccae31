/*
 * Wraps a TimeValue as a CalculatedField. The constructor sets the value once, and afterwards it
 * can only be read.
 */
namespace sal
{
    public class AssignmentOvertimeWork : CalculatedField
    {
        private TimeValue _Value;

        public AssignmentOvertimeWork(TimeValue aValue)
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
