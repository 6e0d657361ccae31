/*
 * CustomField subclass wrapping a DateTime set at construction and exposed through the getter-only
 * Value.
 */
using System;

namespace sal
{
    public class TaskDate2 : CustomField
    {
        private DateTime _Value;

        public TaskDate2(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
