/*
 * A CalculatedField recording as a bool whether the task ignores resource calendars; the value is
 * set once by the constructor and cannot change afterwards.
 */
namespace sal
{
    public class TaskIgnoreResourceCalendar: CalculatedField
    {
        bool _Value;
        public TaskIgnoreResourceCalendar(bool aTaskIgnoreResourceCalendar) { _Value = aTaskIgnoreResourceCalendar; }
        public bool Value { get { return _Value; } }
    }
}
