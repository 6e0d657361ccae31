/*
 * Wraps one DateTime as the project's last modification date, read-only after construction.
 */
using System;

namespace sal
{
    public class ProjectHeaderLastModificationDate
    {
        private DateTime _Value;

        public ProjectHeaderLastModificationDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
