/*
 * Wraps a Boolean passed in at construction. The getter-only Value keeps it unchanged afterwards.
 */
using System;

namespace sal
{
    public class ResourceFlag10
    {
        private Boolean _Value;

        public ResourceFlag10(Boolean aValue)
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
