/*
 * Field subclass keeping a DateTime handed to the constructor. Value reads it, and no setter
 * exists.
 */
using System;

namespace sal
{
    public class TaskBaseline8FinishDate : Field
    {
        private DateTime _Value;

        public TaskBaseline8FinishDate(DateTime aDateTime)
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
