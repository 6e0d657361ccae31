using System.Drawing;


namespace SPAInternal.OfficeHelpers
{
    public class ExcelCellInformation
    {
        /// <summary>
        /// Auto is the first member, so a new ExcelCellInformation defaults to automatic alignment
        /// unless one is set.
        /// </summary>
        public enum HAlignment
        {
            Auto,
            Left,
            Center,
            Right,
            hAlignGeneral,
            hAlignCenterAcrossSelection
        };

        public string CellText { get; set; }

        /// <summary>
        /// Null leaves the colour unset.
        /// </summary>
        public Color? BackgroundColor { get; set; }

        public Color? ForegroundColor { get; set; }

        public bool Bold { get; set; }

        public int? CellSize { get; set; }

        public bool AutoFit { get; set; }

        public HAlignment HorizontalAlignment { get; set; }
    }
}
