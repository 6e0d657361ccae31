/*
 * A CustomField wrapping one DateTime for task start 10, which is set only by the constructor.
 */
using System;

namespace sal
{
    public class TaskStartDate10 : CustomField
    {
        DateTime _Value;
        public TaskStartDate10(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
