/*
 * Keeps the Boolean handed to the constructor and returns it from Value. No setter is provided.
 */
using System;

namespace sal
{
    public class ResourceFlag5
    {
        private Boolean _Value;

        public ResourceFlag5(Boolean aValue)
        {
            _Value = aValue;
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
