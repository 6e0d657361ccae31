/*
 * Field subclass wrapping one DateTime set at construction and returned by the getter-only Value.
 */
using System;

namespace sal
{
    public class TaskBaseline9FinishDate : Field
    {
        private DateTime _Value;

        public TaskBaseline9FinishDate(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
