/*
 * Holds a set of Type objects, either a new empty set or the caller's own instance, and Types
 * returns that same instance unchanged.
 */
using System;

namespace sal
{
    public class TaskProperties
    {
        Set<Type> _Types = null;

        public TaskProperties() { _Types = new Set<Type>(); }
        public TaskProperties(Set<Type> aTypes) { _Types = aTypes; }

        public Set<Type> Types { get { return _Types; } }
    }
}
