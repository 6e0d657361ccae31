/*
 * CustomField subclass wrapping a DateTime given at construction and readable only through the
 * getter-only Value.
 */
using System;

namespace sal
{
    public class TaskStartDate1 : CustomField
    {
        private DateTime _Value;

        public TaskStartDate1(DateTime aDateTime)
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
