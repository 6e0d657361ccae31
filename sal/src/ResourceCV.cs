/*
 * Wraps a Double set in the constructor and read back through the getter-only Value.
 */
using System;

namespace sal
{
    public class ResourceCV
    {
        private Double _Value;

        public ResourceCV(Double aDouble)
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
