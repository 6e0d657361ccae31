/*
 * Wraps a DateTime supplied to the constructor and exposes it through the getter-only Value
 * property.
 */
using System;

namespace sal
{
    public class ResourceStartDate4
    {
        private DateTime _Value;

        public ResourceStartDate4(DateTime aDateTime)
        {
            _Value = aDateTime;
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
