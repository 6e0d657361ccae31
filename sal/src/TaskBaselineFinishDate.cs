/*
 * CalculatedField holding one DateTime as a task's baseline finish date, set in the constructor
 * and read-only afterwards.
 */
using System;

namespace sal
{
    public class TaskBaselineFinishDate : CalculatedField
    {
        private DateTime _Value;

        public TaskBaselineFinishDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
