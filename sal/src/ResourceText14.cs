/*
 * Read-only String wrapper. Whatever the constructor receives, including null or an empty string,
 * Value returns unchanged.
 */
using System;

namespace sal
{
    #region ResourceText14
    public class ResourceText14
    {
        private String _Value;

        public ResourceText14(String aValue)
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
