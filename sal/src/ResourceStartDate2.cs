/*
 * Read-only DateTime wrapper whose value comes from the constructor and is returned unchanged by
 * Value.
 */
using System;

namespace sal
{
    public class ResourceStartDate2
    {
        private DateTime _Value;

        public ResourceStartDate2(DateTime aDateTime)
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
