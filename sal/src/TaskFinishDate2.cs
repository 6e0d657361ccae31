/*
 * CustomField subclass holding one DateTime from the constructor. Nothing in the class can replace
 * it later.
 */
using System;

namespace sal
{
    public class TaskFinishDate2 : CustomField
    {
        private DateTime _Value;

        public TaskFinishDate2(DateTime aDateTime)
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
