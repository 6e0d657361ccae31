/*
 * Holds a DateTime set once by the constructor. No setter exists, so each instance keeps its date.
 */
using System;

namespace sal
{
    public class ResourceCreatedDate
    {
        private DateTime _Value;

        public ResourceCreatedDate(DateTime aDateTime)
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
