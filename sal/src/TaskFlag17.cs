/*
 * CustomField subclass holding a Boolean fixed when the object is built and read back through
 * Value.
 */
using System;

namespace sal
{
    public class TaskFlag17 : CustomField
    {
        private Boolean _Value;

        public TaskFlag17(Boolean aIsSummary)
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
