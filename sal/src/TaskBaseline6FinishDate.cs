/*
 * Field holding one DateTime as a task's Baseline6FinishDate value, set in the constructor and
 * read-only afterwards.
 */
using System;

namespace sal
{
    public class TaskBaseline6FinishDate : Field
    {
        private DateTime _Value;

        public TaskBaseline6FinishDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }
    }
}
