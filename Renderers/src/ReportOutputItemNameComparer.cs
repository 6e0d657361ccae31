/*
 * Treats two report items as equal when their criteria names compare equal, case-sensitively, and
 * hashes by that same name; a null item, criteria or name throws.
 */
using SPACommon.Objects;
using System.Collections.Generic;


namespace Renderers
{
    public class ReportOutputItemNameComparer : IEqualityComparer<ReportOutputItem>
    {
        #region IEqualityComparer<ReportOutputItem> Members

        public bool Equals(ReportOutputItem x, ReportOutputItem y)
        {
            return string.Compare(x.Criteria.Name, y.Criteria.Name) == 0;
        }

        public int GetHashCode(ReportOutputItem item)
        {
            return item.Criteria.Name.GetHashCode();
        }

        #endregion
    }
}
