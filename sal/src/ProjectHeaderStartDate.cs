/*
 * Wraps the project header's start DateTime, set at construction and read-only afterwards.
 */
using System;

namespace sal
{
    public class ProjectHeaderStartDate
    {
        DateTime _Value;
        public ProjectHeaderStartDate(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
