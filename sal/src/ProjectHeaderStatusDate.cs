/*
 * Wraps one DateTime as the project's status date, read-only after construction.
 */
using System;

namespace sal
{
    public class ProjectHeaderStatusDate
    {
        private DateTime _Value;

        public ProjectHeaderStatusDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
