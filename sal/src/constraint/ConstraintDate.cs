/*
 * Wraps a System.DateTime set by the constructor. Value is getter-only, so each instance keeps its
 * date.
 */
using System;

namespace sal.constraint
{
    public class ConstraintDate
    {
        private System.DateTime _Value;

        public ConstraintDate(DateTime aDateTime)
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
