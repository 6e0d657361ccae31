/*
 * CalculatedField subclass wrapping a Boolean fixed at construction and returned unchanged by the
 * getter-only Value.
 */
using System;

namespace sal
{
    public class TaskOverallocated : CalculatedField
    {
        private Boolean _Value;

        public TaskOverallocated(Boolean aValue)
        {
            _Value = aValue;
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
