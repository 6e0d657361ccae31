/*
 * Field subclass wrapping a Double fixed when the object is built and readable through Value.
 */
using System;

namespace sal
{
    public class TaskBaseline6Cost : sal.Field
    {
        private Double _Value;

        public TaskBaseline6Cost(Double aValue)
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
