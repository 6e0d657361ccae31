/*
 * CustomField subclass that stores one Boolean at construction and exposes it read-only through
 * Value.
 */
using System;

namespace sal
{
    public class TaskFlag16 : CustomField
    {
        private Boolean _Value;

        public TaskFlag16(Boolean aIsSummary)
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
