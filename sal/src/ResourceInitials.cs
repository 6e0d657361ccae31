/*
 * Holds a String from the constructor, which may be null or empty because nothing checks it. Value
 * returns it as stored.
 */
using System;

namespace sal
{
    public class ResourceInitials
    {
        private String _Value;

        public ResourceInitials(String aResourceInitials)
        {
            _Value = aResourceInitials;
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
