/*
 * Wraps a String set in the constructor and returned unchanged through the getter-only Value.
 */
using System;

namespace sal
{
    public class ResourceText3
    {
        private String _Value;

        public ResourceText3(String aValue)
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
