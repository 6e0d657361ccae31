/*
 * Stores a String given to the constructor without checking it, so Value may return null or an
 * empty string.
 */
using System;

namespace sal
{
    public class ResourceOutlineCode1
    {
        private String _Value;

        public ResourceOutlineCode1(String aResourceOutlineCode1)
        {
            _Value = aResourceOutlineCode1;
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
