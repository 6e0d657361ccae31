using System;

namespace sal
{
    /// <summary>
    /// A CalculatedField holding the task's resume DateTime, which is fixed once it is constructed
    /// and exposed read-only.
    /// </summary>
    public class TaskResumeDate : CalculatedField
    {
        DateTime _Value;
        public TaskResumeDate(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
