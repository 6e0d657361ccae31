/*
 * Holds a string given at construction and read-only afterwards. FileName stores the result of
 * System.IO.Path.GetExtension here.
 */
using System;

namespace sal.File
{
    public class Extension
    {
        private String _Value;

        public Extension(String aValue)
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
