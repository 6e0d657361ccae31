/*
 * CustomField subclass wrapping a DateTime set at construction and readable through the
 * getter-only Value.
 */
using System;

namespace sal
{
    public class TaskFinishDate1 : CustomField
    {
        private DateTime _Value;

        public TaskFinishDate1(DateTime aDateTime)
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
