/*
 * Keeps one DateTime set at construction. Value has a getter only, so the date is fixed per
 * instance.
 */
using System;

namespace sal
{
    public class ResourceStartDate3
    {
        private DateTime _Value;

        public ResourceStartDate3(DateTime aDateTime)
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
