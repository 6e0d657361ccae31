/*
 * Holds a Set of Type objects. The default constructor starts with an empty set, while the other
 * stores the caller's set by reference, so changes made through either are shared.
 */
using System;

namespace sal
{
    public class FilterProperties
    {
        private Set<Type> _Types;

        public FilterProperties()
        {
            _Types = new Set<Type>();
        }

        public FilterProperties(Set<Type> aTypes)
        {
            _Types = aTypes;
        }

        public Set<Type> Types
        {
            get
            {
                return _Types;
            }
        }
    }
}
