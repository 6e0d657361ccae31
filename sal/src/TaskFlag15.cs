/*
 * CustomField subclass wrapping a Boolean given to the constructor. Value returns it, and there is
 * no setter.
 */
using System;

namespace sal
{
    public class TaskFlag15 : CustomField
    {
        private Boolean _Value;

        public TaskFlag15(Boolean aIsSummary)
        {
            _Value = aIsSummary;
        }

        public Boolean Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
