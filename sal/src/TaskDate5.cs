/*
 * CustomField subclass keeping the DateTime passed to the constructor and reading it back through
 * Value.
 */
using System;

namespace sal
{
    public class TaskDate5 : CustomField
    {
        private DateTime _Value;

        public TaskDate5(DateTime aDateTime)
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
