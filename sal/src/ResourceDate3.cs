/*
 * Read-only DateTime wrapper. The constructor argument is kept as is and returned by Value.
 */
using System;

namespace sal
{
    public class ResourceDate3
    {
        private DateTime _Value;

        public ResourceDate3(DateTime aValue)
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
