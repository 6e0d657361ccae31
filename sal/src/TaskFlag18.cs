/*
 * CustomField subclass keeping the Boolean passed to its constructor. The getter-only Value
 * returns it unchanged.
 */
using System;

namespace sal
{
    public class TaskFlag18 : CustomField
    {
        private Boolean _Value;

        public TaskFlag18(Boolean aIsSummary)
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
