/*
 * CustomField holding one DateTime as a task's StartDate3 value, set in the constructor and
 * read-only.
 */
using System;

namespace sal
{
    public class TaskStartDate3 : CustomField
    {
        private DateTime _Value;

        public TaskStartDate3(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
