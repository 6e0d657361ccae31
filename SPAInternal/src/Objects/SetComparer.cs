/*
 * Treats two sets as equal when their Id values match and hashes on Id alone, so Distinct or
 * dictionaries merge sets by Id.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SPACommon;
using System.Collections;

namespace SPAInternal.Objects
{
    public class SetComparer : IEqualityComparer<SetBase>
    {
        public bool Equals(SetBase x, SetBase y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(SetBase item)
        {
            return item.Id.GetHashCode();
        }
    }
}
