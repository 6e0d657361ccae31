/*
 * Keeps the String passed to the constructor and exposes it through Value, without a setter.
 */
using System;

namespace sal
{
    public class ResourceText6
    {
        private String _Value;

        public ResourceText6(String aValue)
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
