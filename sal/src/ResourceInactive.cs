/*
 * Wraps a Boolean given at construction. Value only reads it, so the state is fixed per instance.
 */
using System;

namespace sal
{
    public class ResourceInactive
    {
        private Boolean _Value;

        public ResourceInactive(Boolean aBool)
        {
            _Value = aBool;
        }

        public Boolean Value 
        {
            get
            {
                return _Value;
            }
        }
    }
}
