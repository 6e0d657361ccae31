/*
 * A CalculatedField holding the task's late start DateTime, which is fixed once it is constructed
 * and exposed read-only.
 */
using System;

namespace sal
{
    public class TaskLateStartDate: CalculatedField
    {
        DateTime _Value;
        public TaskLateStartDate(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
