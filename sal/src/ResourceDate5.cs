/*
 * Wraps one DateTime fixed at construction and readable through the getter-only Value.
 */
using System;

namespace sal
{
    public class ResourceDate5
    {
        private DateTime _Value;

        public ResourceDate5(DateTime aValue)
        {
            _Value = aValue;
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
