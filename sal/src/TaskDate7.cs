/*
 * CustomField holding one DateTime as a task's Date7 value, set in the constructor and read-only.
 */
using System;

namespace sal
{
    public class TaskDate7 : CustomField
    {
        private DateTime _Value;

        public TaskDate7(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
