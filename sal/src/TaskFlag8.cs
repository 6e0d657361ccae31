/*
 * CustomField subclass wrapping a Boolean set by the constructor and exposed through the
 * getter-only Value.
 */
using System;

namespace sal
{
    public class TaskFlag8 : CustomField
    {
        private Boolean _Value;

        public TaskFlag8(Boolean aIsSummary)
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
