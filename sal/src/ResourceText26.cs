/*
 * Read-only wrapper around a String from the constructor. Value returns exactly the reference that
 * was passed in.
 */
using System;

namespace sal
{
    #region ResourceText26
    public class ResourceText26
    {
        private String _Value;

        public ResourceText26(String aValue)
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
    #endregion
}
