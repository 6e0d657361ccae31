/*
 * Holds a String given at construction, and no member alters it. A null argument is stored and
 * returned as null.
 */
using System;

namespace sal
{
    #region ResourceText25
    public class ResourceText25
    {
        private String _Value;

        public ResourceText25(String aValue)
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
