/*
 * A CustomField wrapping one DateTime for task date 1, set only by the constructor.
 */
using System;

namespace sal
{
    public class TaskDate1: CustomField
    {
        DateTime _Value;
        public TaskDate1(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
