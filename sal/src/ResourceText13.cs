/*
 * Holds a String set by the constructor without any check, so Value can return null. There is no
 * setter.
 */
using System;

namespace sal
{
    #region ResourceText13
    public class ResourceText13
    {
        private String _Value;

        public ResourceText13(String aValue)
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
