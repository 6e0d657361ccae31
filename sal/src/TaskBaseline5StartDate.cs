/*
 * A Field holding the baseline 5 start DateTime, which is set once by the constructor and exposed
 * read-only.
 */
using System;

namespace sal
{
    public class TaskBaseline5StartDate: Field
    {
        DateTime _Value;
        public TaskBaseline5StartDate(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
