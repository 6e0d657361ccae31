/*
 * Wraps a Boolean given at construction. Value is getter-only, so the flag is fixed per instance.
 */
using System;

namespace sal
{
    public class ResourceCanLevel
    {
        private Boolean _Value;

        public ResourceCanLevel(Boolean aBool)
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
