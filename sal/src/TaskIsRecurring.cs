/*
 * CalculatedField subclass storing a Boolean from the constructor. Value returns it, and the class
 * offers no setter.
 */
using System;

namespace sal
{
    public class TaskIsRecurring : CalculatedField
    {
        private Boolean _Value;

        public TaskIsRecurring(Boolean aTaskIsRecurring)
        {
            _Value = aTaskIsRecurring;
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
