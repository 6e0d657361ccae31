/*
 * CustomField subclass that stores one DateTime from its constructor and returns it unchanged.
 */
using System;

namespace sal
{
    public class TaskDate3 : CustomField
    {
        private DateTime _Value;

        public TaskDate3(DateTime aDateTime)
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
