/*
 * Holds one String from the constructor. Value returns it, and no setter is provided.
 */
using System;

namespace sal
{
    public class ResourceText4
    {
        private String _Value;

        public ResourceText4(String aValue)
        {
            _Value = aValue;
        }

        public String Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
