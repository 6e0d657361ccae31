/*
 * Holds a DateTime passed to the constructor. Value exposes it, and no member can replace it.
 */
using System;

namespace sal
{
    public class ResourceStartDate1
    {
        private DateTime _Value;

        public ResourceStartDate1(DateTime aDateTime)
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
