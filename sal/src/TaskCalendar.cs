/*
 * A CalculatedField that keeps a reference to the Calendar given at construction.
 */
namespace sal
{
    public class TaskCalendar : CalculatedField
    {
        Calendar _Value;
        public TaskCalendar(Calendar aCalendar) { _Value = aCalendar; }
        public Calendar Value { get { return _Value; } }
    }
}
