/*
 * Field holding one DateTime as a task's Baseline9StartDate value, set in the constructor and
 * read-only afterwards.
 */
using System;

namespace sal
{
    public class TaskBaseline9StartDate : Field
    {
        private DateTime _Value;

        public TaskBaseline9StartDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
