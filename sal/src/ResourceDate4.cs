/*
 * Keeps the DateTime handed to its constructor. Value returns it, and no member can assign a new
 * one.
 */
using System;

namespace sal
{
    public class ResourceDate4
    {
        private DateTime _Value;

        public ResourceDate4(DateTime aValue)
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
