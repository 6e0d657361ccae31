/*
 * Wraps one DateTime as a resource's Date6 value, fixed at construction.
 */
using System;

namespace sal
{
    public class ResourceDate6 
    {
        private DateTime _Value;

        public ResourceDate6(DateTime aValue)
        {
            _Value = aValue;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
