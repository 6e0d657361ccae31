/*
 * Stores a String at construction without checking it. Value reads it back, and the class offers
 * no way to replace it.
 */
using System;

namespace sal
{
    #region ResourceText27
    public class ResourceText27
    {
        private String _Value;

        public ResourceText27(String aValue)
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
