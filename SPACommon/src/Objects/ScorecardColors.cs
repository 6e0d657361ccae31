using System;
using System.Data.Common;
using SPACommon.util;

namespace SPACommon.Objects
{
    /// <summary>
    /// landmark enumeration for the sheer color (ehw) of the score
    /// </summary>
    [Serializable]
    public enum ScorecardColors
    {
        /// <summary>
        /// Traffic-light bands for a score. The type is serializable, so renaming or reordering
        /// members can break data that was saved earlier.
        /// </summary>
        ScorecardGreen,
        ScorecardYellow,
        ScorecardRed
    }
}
