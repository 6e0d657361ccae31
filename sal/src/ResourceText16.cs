/*
 * Wraps a String fixed at construction. Value is getter-only and returns the stored reference,
 * which may be null.
 */
using System;

namespace sal
{
    #region ResourceText16
    public class ResourceText16
    {
        private String _Value;

        public ResourceText16(String aValue)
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
