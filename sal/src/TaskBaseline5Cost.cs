/*
 * Field subclass storing a Double from its constructor, which the getter-only Value returns as is.
 */
using System;

namespace sal
{
    public class TaskBaseline5Cost : Field
    {
        private Double _Value;

        public TaskBaseline5Cost(Double aValue)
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
