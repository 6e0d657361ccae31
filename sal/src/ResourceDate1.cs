/*
 * Wraps one DateTime for resource date 1, set only by the constructor.
 */
using System;

namespace sal
{
    public class ResourceDate1
    {
        DateTime _Value;
        public ResourceDate1(DateTime aValue) { _Value = aValue; }
        public DateTime Value { get { return _Value; } }
    }
}
