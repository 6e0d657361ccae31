/*
 * Holds one DateTime chosen at construction. The class offers no way to change it later.
 */
using System;

namespace sal
{
    public class ResourceAvailableToDate
    {
        private DateTime _Value;

        public ResourceAvailableToDate(DateTime aDateTime)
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
