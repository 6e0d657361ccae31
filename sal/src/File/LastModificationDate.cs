/*
 * Wraps a file's last modification DateTime, set once and read through Value.
 */
using System;

namespace sal.File
{
    public class LastModificationDate
    {
        DateTime _Value;
        public LastModificationDate(DateTime aDateTime) { _Value = aDateTime; }
        public DateTime Value { get { return _Value; } }
    }
}
