/*
 * Stores a DateTime passed to the constructor and exposes it through a read-only Value property.
 */
using System;

namespace sal
{
    public class ResourceDate2
    {
        private DateTime _Value;

        public ResourceDate2(DateTime aValue)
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
