using System.Drawing;

namespace SPAInternal
{
    /// <summary>
    /// Cell colours and font applied by ReportUtils.SetCellText.
    /// </summary>
    public class OfficeFontAttributes
    {
        public Color BackgroundColor { get; set; }
        public Color ForegroundColor { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikethrough { get; set; }
        public string FontName { get; set; }
        public double FontSize { get; set; }

        /// <summary>
        /// White background, black 10 point Arial, no styles.
        /// </summary>
        public OfficeFontAttributes()
        {
            BackgroundColor = Color.White;
            ForegroundColor = Color.Black;
            FontName = "Arial";
            FontSize = 10;
        }
    }
}
