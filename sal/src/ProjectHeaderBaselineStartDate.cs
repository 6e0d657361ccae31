/*
 * Wraps a single DateTime set by the constructor. Value has only a getter, so the date cannot be
 * changed afterwards.
 */
using System;

namespace sal
{
    public class ProjectHeaderBaselineStartDate
    {
        private DateTime _Value;

        public ProjectHeaderBaselineStartDate(DateTime aDateTime)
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
