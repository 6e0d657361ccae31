/*
 * Holds a Set of Type objects. The parameterless constructor creates an empty set, while the other
 * keeps the caller's set, so changes made through either reference are shared.
 */
using System;

namespace sal
{
    public class ResourceProperties
    {
        private Set<Type> _Types;

        public ResourceProperties()
        {
            _Types = new Set<Type>();
        }

        public ResourceProperties(Set<Type> aTypes)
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
