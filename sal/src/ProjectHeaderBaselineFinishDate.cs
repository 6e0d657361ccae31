/*
 * Wraps one DateTime as the project's baseline finish date; it is fixed in the constructor and
 * read through Value.
 */
using System;

namespace sal
{
    public class ProjectHeaderBaselineFinishDate
    {
        private DateTime _Value;

        public ProjectHeaderBaselineFinishDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
