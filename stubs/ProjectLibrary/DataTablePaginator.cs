// Stand-in for ProjectLibrary.DataTablePaginator of the outside ProjectLibrary: lays a table out
// as printed pages, a header row on each page and the columns sharing the page width.
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace ProjectLibrary
{
    public class DataTablePaginator : DocumentPaginator
    {
        private const double Margin = 48;
        private const double RowHeight = 18;
        private readonly DataTable _table;
        private Size _pageSize;
        private int _rowsPerPage;

        public DataTablePaginator(DataTable table, Size pageSize)
        {
            _table = table;
            PageSize = pageSize;
        }

        public override bool IsPageCountValid
        {
            get { return true; }
        }

        public override int PageCount
        {
            get { return _table.Rows.Count == 0 ? 1 : (_table.Rows.Count + _rowsPerPage - 1) / _rowsPerPage; }
        }

        public override Size PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                _rowsPerPage = System.Math.Max(1, (int)((_pageSize.Height - 2 * Margin) / RowHeight) - 1);
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return null; }
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                double columnWidth = (_pageSize.Width - 2 * Margin) / System.Math.Max(1, _table.Columns.Count);
                double y = Margin;
                for (int c = 0; c < _table.Columns.Count; c++)
                    DrawCell(dc, _table.Columns[c].ColumnName, Margin + c * columnWidth, y, columnWidth, FontWeights.Bold);
                y += RowHeight;
                dc.DrawLine(new Pen(Brushes.Black, 0.5), new Point(Margin, y - 2), new Point(_pageSize.Width - Margin, y - 2));

                int first = pageNumber * _rowsPerPage;
                for (int r = first; r < first + _rowsPerPage && r < _table.Rows.Count; r++)
                {
                    for (int c = 0; c < _table.Columns.Count; c++)
                        DrawCell(dc, System.Convert.ToString(_table.Rows[r][c], CultureInfo.CurrentCulture), Margin + c * columnWidth, y, columnWidth, FontWeights.Normal);
                    y += RowHeight;
                }
            }
            return new DocumentPage(visual, _pageSize, new Rect(_pageSize), new Rect(_pageSize));
        }

        private static void DrawCell(DrawingContext dc, string text, double x, double y, double width, FontWeight weight)
        {
            FormattedText formatted = new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(new FontFamily("Segoe UI"), FontStyles.Normal, weight, FontStretches.Normal), 10, Brushes.Black);
            formatted.MaxTextWidth = System.Math.Max(1, width - 4);
            formatted.MaxLineCount = 1;
            formatted.Trimming = TextTrimming.CharacterEllipsis;
            dc.DrawText(formatted, new Point(x, y));
        }
    }
}
