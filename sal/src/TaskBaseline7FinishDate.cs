/*
 * Field subclass holding one DateTime from the constructor. Value is getter-only, so the date
 * stays as given.
 */
using System;

namespace sal
{
    public class TaskBaseline7FinishDate : sal.Field
    {
        private DateTime _Value;

        public TaskBaseline7FinishDate(DateTime aDateTime)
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
