/*
 * Wraps one DateTime. The constructor sets it, and the public setter lets callers replace it
 * later.
 */
using System;

namespace sal
{
    public class CostRateExpirationDate
    {
        private DateTime _Value;

        public CostRateExpirationDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
    }
}
