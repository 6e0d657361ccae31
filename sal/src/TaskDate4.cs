/*
 * CustomField subclass holding a DateTime fixed when built. Value has no setter.
 */
using System;

namespace sal
{
    public class TaskDate4 : CustomField
    {
        private DateTime _Value;

        public TaskDate4(DateTime aDateTime)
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
