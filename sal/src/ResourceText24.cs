/*
 * Keeps the String handed to the constructor as is and exposes it through Value, which has no
 * setter.
 */
using System;

namespace sal
{
    #region ResourceText24
    public class ResourceText24
    {
        private String _Value;

        public ResourceText24(String aValue)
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
