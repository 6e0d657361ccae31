/*
 * Read-only String wrapper whose value is fixed when the object is built.
 */
using System;

namespace sal
{
    public class ResourceText5
    {
        private String _Value;

        public ResourceText5(String aValue)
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
