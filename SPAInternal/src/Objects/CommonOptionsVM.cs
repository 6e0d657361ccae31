/*
 * Two reusable comparers: one orders values by their hash codes, the other decides equality with a
 * caller-supplied delegate and hashes by lowercased ToString text.
 */
using System;
using System.Collections.Generic;
using SPACommon.Objects;
using System.Collections;

namespace SPAInternal.Objects
{
    public class GenericComparer<T> : IComparer<T>
    {
        public int Compare(T x, T y)
        {
            // Both hash codes are ints, so the order is by numeric hash value rather than by any
            // property, and equal hashes compare as 0.
            var comp = new System.Collections.CaseInsensitiveComparer();
            // Compare the results.
            return comp.Compare((x.GetHashCode()), (y.GetHashCode()));
       }
    }

    public class GenericEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> _comparer;
        public GenericEqualityComparer(Func<T, T, bool> comparer)
        {
            if (comparer == null)
            {
                throw new ArgumentNullException("comparer");
            }
            _comparer = comparer; 
        }
        public bool Equals(T x, T y)
        {
            return _comparer.Invoke(x, y);
        }
      
        public int GetHashCode(T obj)
        {
            // Values the delegate calls equal need the same lowercased ToString text, or hashed
            // collections will not pair them. A null obj throws here.
            return obj.ToString().ToLower().GetHashCode();
        }
    }  
}
