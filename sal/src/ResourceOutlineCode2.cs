/*
 * Read-only String wrapper. The constructor keeps whatever it is given, including null, and Value
 * returns it unchanged.
 */
using System;

namespace sal
{
    public class ResourceOutlineCode2
    {
        private String _Value;

        public ResourceOutlineCode2(String aResourceOutlineCode2)
        {
            _Value = aResourceOutlineCode2;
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
