/*
 * Stores one String passed to the constructor and returns it from Value. Nothing in the class
 * changes it later.
 */
using System;

namespace sal
{
    #region ResourceText15
    public class ResourceText15
    {
        private String _Value;

        public ResourceText15(String aValue)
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
