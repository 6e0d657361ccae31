/*
 * CustomField holding one DateTime as a task's Date8 value, set in the constructor and read-only.
 */
using System;

namespace sal
{
    public class TaskDate8 : CustomField
    {
        private DateTime _Value;

        public TaskDate8(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
