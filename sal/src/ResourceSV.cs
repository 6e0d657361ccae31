/*
 * Wraps a Double given to the constructor and returns it through the getter-only Value.
 */
using System;

namespace sal
{
    public class ResourceSV
    {
        private Double _Value;

        public ResourceSV(Double aDouble)
        {
            _Value = aDouble;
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
