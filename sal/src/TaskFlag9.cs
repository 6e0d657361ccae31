/*
 * CustomField subclass storing one Boolean from the constructor. No member can change it
 * afterwards.
 */
using System;

namespace sal
{
    public class TaskFlag9 : CustomField
    {
        private Boolean _Value;

        public TaskFlag9(Boolean aIsSummary)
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
