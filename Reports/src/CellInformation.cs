/*
 * Carries one cell's text, optional background and foreground colours, and a bold flag as plain
 * settable properties.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace Reports
{
    public class CellInformation
    {
        public string CellText { get; set; }
        public Color? BackgroundColor { get; set; }
        public Color? ForegroundColor { get; set; }
        public bool Bold { get; set; }
    }
}
