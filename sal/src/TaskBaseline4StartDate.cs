/*
 * Field subclass wrapping a DateTime set by the constructor. No member can change it afterwards.
 */
using System;

namespace sal
{
    public class TaskBaseline4StartDate : Field
    {
        private DateTime _Value;

        public TaskBaseline4StartDate(DateTime aDateTime)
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
