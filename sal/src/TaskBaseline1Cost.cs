/*
 * Field subclass wrapping a Double from the constructor. Value returns it unchanged, and it cannot
 * be assigned.
 */
using System;

namespace sal
{
    public class TaskBaseline1Cost : sal.Field
    {
        private Double _Value;

        public TaskBaseline1Cost(Double aValue)
        {
            _Value = aValue;
        }

        public Double Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
