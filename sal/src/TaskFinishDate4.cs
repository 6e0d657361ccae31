/*
 * CustomField holding one DateTime as a task's FinishDate4 value, set in the constructor and
 * read-only.
 */
using System;

namespace sal
{
    public class TaskFinishDate4 : CustomField
    {
        private DateTime _Value;

        public TaskFinishDate4(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
