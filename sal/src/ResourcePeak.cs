/*
 * Wraps a Double set at construction and returned by the getter-only Value property.
 */
using System;

namespace sal
{
    public class ResourcePeak
    {
        private Double _Value;

        public ResourcePeak(Double aDouble)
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
