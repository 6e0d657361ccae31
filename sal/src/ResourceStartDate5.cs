/*
 * Wraps one DateTime as a resource's StartDate5 value, set in the constructor and read-only.
 */
using System;

namespace sal
{
    public class ResourceStartDate5
    {
        private DateTime _Value;

        public ResourceStartDate5(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
