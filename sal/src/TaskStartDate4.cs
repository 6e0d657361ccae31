/*
 * CustomField holding one DateTime as a task's StartDate4 value, set in the constructor and
 * read-only.
 */
using System;

namespace sal
{
    public class TaskStartDate4 : CustomField
    {
        private DateTime _Value;

        public TaskStartDate4(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
