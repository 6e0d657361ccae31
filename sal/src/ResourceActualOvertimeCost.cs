/*
 * Wraps a Double given to the constructor. The getter returns it unchanged, and no setter exists.
 */
using System;

namespace sal
{
    public class ResourceActualOvertimeCost
    {
        private Double _Value;

        public ResourceActualOvertimeCost(Double aDouble)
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
