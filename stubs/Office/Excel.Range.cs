// Stand-in for Microsoft.Office.Interop.Excel: Range with Font, Interior, Borders and Border.
// A range is a rectangle of one worksheet; values live in the worksheet, formats are kept per
// address.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns
    }

    public class Range : IEnumerable
    {
        private readonly Worksheet sheet;
        private readonly int r1, c1, r2, c2;
        private readonly RangeKind kind;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, RangeKind kind)
        {
            if (r1 < 1 || c1 < 1 || r2 > _Worksheet.MaxRows || c2 > _Worksheet.MaxColumns || r1 > r2 || c1 > c2)
            {
                throw new ArgumentOutOfRangeException("The range lies outside the worksheet.");
            }
            this.sheet = sheet;
            this.r1 = r1;
            this.c1 = c1;
            this.r2 = r2;
            this.c2 = c2;
            this.kind = kind;
        }

        public Worksheet Worksheet
        {
            get { return sheet; }
        }

        public int Row
        {
            get { return r1; }
        }

        public int Column
        {
            get { return c1; }
        }

        internal int LastRow
        {
            get { return r2; }
        }

        internal int LastColumn
        {
            get { return c2; }
        }

        public int Count
        {
            get
            {
                switch (kind)
                {
                    case RangeKind.Rows:
                        return r2 - r1 + 1;
                    case RangeKind.Columns:
                        return c2 - c1 + 1;
                    default:
                        return (r2 - r1 + 1) * (c2 - c1 + 1);
                }
            }
        }

        public Range Cells
        {
            get { return new Range(sheet, r1, c1, r2, c2, RangeKind.Cells); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 1, c1, _Worksheet.MaxRows, c2, RangeKind.Columns); }
        }

        public Range EntireRow
        {
            get { return new Range(sheet, r1, 1, r2, _Worksheet.MaxColumns, RangeKind.Rows); }
        }

        /// <summary>
        /// Cells[row, column] is the cell at that 1-based offset from the range's top left;
        /// Columns["A"] / Columns[n] and Rows[n] pick whole columns or rows; one number on a cell
        /// range counts cells row by row.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (ColumnIndex == null || ColumnIndex == Type.Missing)
                {
                    return this[RowIndex];
                }
                int row = Convert.ToInt32(RowIndex);
                int column = ColumnIndex is string ? ColumnNumber((string)ColumnIndex) : Convert.ToInt32(ColumnIndex);
                int r = r1 + row - 1, c = c1 + column - 1;
                return new Range(sheet, r, c, r, c, RangeKind.Cells);
            }
        }

        public Range this[object RowIndex]
        {
            get
            {
                string text = RowIndex as string;
                switch (kind)
                {
                    case RangeKind.Columns:
                        if (text != null)
                        {
                            string[] parts = text.Split(':');
                            int first = ColumnNumber(parts[0]);
                            int last = parts.Length > 1 ? ColumnNumber(parts[1]) : first;
                            return new Range(sheet, r1, first, r2, last, RangeKind.Columns);
                        }
                        int column = c1 + Convert.ToInt32(RowIndex) - 1;
                        return new Range(sheet, r1, column, r2, column, RangeKind.Columns);
                    case RangeKind.Rows:
                        int row = r1 + Convert.ToInt32(RowIndex) - 1;
                        return new Range(sheet, row, c1, row, c2, RangeKind.Rows);
                    default:
                        if (text != null)
                        {
                            return Parse(sheet, text);
                        }
                        int index = Convert.ToInt32(RowIndex) - 1;
                        int width = c2 - c1 + 1;
                        int r = r1 + index / width, c = c1 + index % width;
                        return new Range(sheet, r, c, r, c, RangeKind.Cells);
                }
            }
        }

        public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
        {
            int dr = RowOffset is int ? (int)RowOffset : 0;
            int dc = ColumnOffset is int ? (int)ColumnOffset : 0;
            return new Range(sheet, r1 + dr, c1 + dc, r2 + dr, c2 + dc, kind);
        }

        /// <summary>
        /// One cell gives its value (null when empty); a larger range gives a 1-based object[,]
        /// of the part that lies within the sheet's used area. Setting an object[,] fills the
        /// cells from the top left; any other value goes into every cell of the range.
        /// </summary>
        public object Value2
        {
            get
            {
                if (r1 == r2 && c1 == c2)
                {
                    return sheet.GetValue(r1, c1);
                }
                int lastRow, lastColumn;
                UsedBounds(out lastRow, out lastColumn);
                int rows = Math.Max(0, lastRow - r1 + 1), columns = Math.Max(0, lastColumn - c1 + 1);
                Array values = Array.CreateInstance(typeof(object), new[] { rows, columns }, new[] { 1, 1 });
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        values.SetValue(sheet.GetValue(r1 + r, c1 + c), r + 1, c + 1);
                    }
                }
                return values;
            }
            set
            {
                Array array = value as Array;
                if (array != null && array.Rank == 2)
                {
                    int rowBase = array.GetLowerBound(0), columnBase = array.GetLowerBound(1);
                    for (int r = 0; r < array.GetLength(0) && r1 + r <= r2; r++)
                    {
                        for (int c = 0; c < array.GetLength(1) && c1 + c <= c2; c++)
                        {
                            sheet.SetValue(r1 + r, c1 + c, array.GetValue(rowBase + r, columnBase + c));
                        }
                    }
                    return;
                }
                if (value == Type.Missing)
                {
                    value = null;
                }
                for (int r = r1; r <= r2; r++)
                {
                    for (int c = c1; c <= c2; c++)
                    {
                        sheet.SetValue(r, c, value);
                    }
                }
            }
        }

        public Font Font
        {
            get { return Format.Font; }
        }

        public Interior Interior
        {
            get { return Format.Interior; }
        }

        public Borders Borders
        {
            get { return Format.Borders; }
        }

        public object HorizontalAlignment
        {
            get { return Format.HorizontalAlignment; }
            set { Format.HorizontalAlignment = value; }
        }

        public object NumberFormat
        {
            get { return Format.NumberFormat; }
            set { Format.NumberFormat = value; }
        }

        private CellFormat Format
        {
            get { return sheet.Format(Address); }
        }

        /// <summary>
        /// The width of the first column in characters (Excel's default is 8.43); setting it sets
        /// every column of the range.
        /// </summary>
        public object ColumnWidth
        {
            get
            {
                double width;
                return sheet.ColumnWidths.TryGetValue(c1, out width) ? width : 8.43;
            }
            set
            {
                double width = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (width < 0 || width > 255)
                {
                    throw new ArgumentOutOfRangeException("ColumnWidth");
                }
                for (int c = c1; c <= c2; c++)
                {
                    sheet.ColumnWidths[c] = width;
                }
            }
        }

        public Hyperlinks Hyperlinks
        {
            get { return sheet.HyperlinkList; }
        }

        /// <summary>
        /// The A1-style address with $ signs, as Excel gives it.
        /// </summary>
        internal string Address
        {
            get
            {
                if (r1 == 1 && r2 == _Worksheet.MaxRows)
                {
                    return "$" + ColumnName(c1) + ":$" + ColumnName(c2);
                }
                if (c1 == 1 && c2 == _Worksheet.MaxColumns)
                {
                    return "$" + r1 + ":$" + r2;
                }
                string first = "$" + ColumnName(c1) + "$" + r1;
                return r1 == r2 && c1 == c2 ? first : first + ":$" + ColumnName(c2) + "$" + r2;
            }
        }

        /// <summary>
        /// Widens each column of the range to its longest text (columns only, as Excel does for
        /// AutoFit on rows it fits heights).
        /// </summary>
        public object AutoFit()
        {
            int lastRow, lastColumn;
            UsedBounds(out lastRow, out lastColumn);
            for (int c = c1; c <= Math.Min(c2, lastColumn); c++)
            {
                int longest = 0;
                for (int r = r1; r <= Math.Min(r2, lastRow); r++)
                {
                    object value = sheet.GetValue(r, c);
                    if (value != null)
                    {
                        longest = Math.Max(longest, Convert.ToString(value, CultureInfo.CurrentCulture).Length);
                    }
                }
                if (kind == RangeKind.Columns || r1 == 1 && r2 == _Worksheet.MaxRows || longest > 0)
                {
                    sheet.ColumnWidths[c] = longest == 0 ? 8.43 : Math.Min(255, longest + 1);
                }
            }
            return true;
        }

        public object Select()
        {
            sheet.Activate();
            return true;
        }

        /// <summary>
        /// With no destination the range's values go to the application's clipboard; otherwise
        /// they are written at the destination's top left.
        /// </summary>
        public object Copy(object Destination = null)
        {
            Range destination = Destination as Range;
            Range snapshot = Snapshot();
            if (destination == null)
            {
                sheet.Application.ClipboardRange = snapshot;
            }
            else
            {
                destination.PasteFrom(snapshot);
            }
            return true;
        }

        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null)
        {
            Range copied = sheet.Application.ClipboardRange;
            if (copied == null)
            {
                throw new InvalidOperationException("Nothing has been copied.");
            }
            if (Paste != XlPasteType.xlPasteFormats)
            {
                PasteFrom(copied);
            }
            return true;
        }

        private Range Snapshot()
        {
            Worksheet copy = new Worksheet(sheet.Workbook, sheet.Name);
            int lastRow, lastColumn;
            UsedBounds(out lastRow, out lastColumn);
            for (int r = r1; r <= Math.Min(r2, lastRow); r++)
            {
                for (int c = c1; c <= Math.Min(c2, lastColumn); c++)
                {
                    copy.SetValue(r, c, sheet.GetValue(r, c));
                }
            }
            return new Range(copy, r1, c1, r2, c2, kind);
        }

        private void PasteFrom(Range source)
        {
            int lastRow, lastColumn;
            source.UsedBounds(out lastRow, out lastColumn);
            for (int r = r1; r <= Math.Min(r1 + source.r2 - source.r1, _Worksheet.MaxRows); r++)
            {
                for (int c = c1; c <= Math.Min(c1 + source.c2 - source.c1, _Worksheet.MaxColumns); c++)
                {
                    int sr = source.r1 + r - r1, sc = source.c1 + c - c1;
                    sheet.SetValue(r, c, sr <= lastRow && sc <= lastColumn ? source.sheet.GetValue(sr, sc) : null);
                }
            }
        }

        /// <summary>
        /// Removes the cells and their links: whole columns shift the columns to their right
        /// left, anything else shifts the cells below up.
        /// </summary>
        public object Delete(object Shift = null)
        {
            bool shiftLeft = r1 == 1 && r2 == _Worksheet.MaxRows && !(c1 == 1 && c2 == _Worksheet.MaxColumns);
            List<KeyValuePair<long, object>> moved = new List<KeyValuePair<long, object>>();
            foreach (KeyValuePair<long, object> entry in new List<KeyValuePair<long, object>>(sheet.Values))
            {
                int r = (int)(entry.Key / (_Worksheet.MaxColumns + 1));
                int c = (int)(entry.Key % (_Worksheet.MaxColumns + 1));
                bool inside = r >= r1 && r <= r2 && c >= c1 && c <= c2;
                bool after = shiftLeft ? c > c2 : (r > r2 && c >= c1 && c <= c2);
                if (inside || after)
                {
                    sheet.Values.Remove(entry.Key);
                }
                if (after)
                {
                    moved.Add(shiftLeft
                        ? new KeyValuePair<long, object>(_Worksheet.Key(r, c - (c2 - c1 + 1)), entry.Value)
                        : new KeyValuePair<long, object>(_Worksheet.Key(r - (r2 - r1 + 1), c), entry.Value));
                }
            }
            foreach (KeyValuePair<long, object> entry in moved)
            {
                sheet.Values[entry.Key] = entry.Value;
            }
            sheet.HyperlinkList.Items.RemoveAll(p => Overlaps(p.Range));
            foreach (Hyperlink link in sheet.HyperlinkList.Items)
            {
                Range anchor = link.Range;
                if (shiftLeft && anchor.c1 > c2)
                {
                    link.Range = anchor.get_Offset(0, -(c2 - c1 + 1));
                }
                else if (!shiftLeft && anchor.r1 > r2 && anchor.c1 >= c1 && anchor.c2 <= c2)
                {
                    link.Range = anchor.get_Offset(-(r2 - r1 + 1), 0);
                }
            }
            return true;
        }

        internal bool Overlaps(Range other)
        {
            return other.sheet == sheet && other.r1 <= r2 && r1 <= other.r2 && other.c1 <= c2 && c1 <= other.c2;
        }

        /// <summary>
        /// The last row and column holding a value, limited to this range.
        /// </summary>
        private void UsedBounds(out int lastRow, out int lastColumn)
        {
            lastRow = 0;
            lastColumn = 0;
            foreach (long key in sheet.Values.Keys)
            {
                int r = (int)(key / (_Worksheet.MaxColumns + 1));
                int c = (int)(key % (_Worksheet.MaxColumns + 1));
                if (r >= r1 && r <= r2 && c >= c1 && c <= c2)
                {
                    lastRow = Math.Max(lastRow, r);
                    lastColumn = Math.Max(lastColumn, c);
                }
            }
        }

        /// <summary>
        /// Cells row by row, rows or columns, depending on how the range was reached; whole rows
        /// and columns stop at the sheet's last used row and column.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            int lastRow = r2, lastColumn = c2;
            if (r2 == _Worksheet.MaxRows || c2 == _Worksheet.MaxColumns)
            {
                Range used = sheet.UsedRange;
                lastRow = Math.Min(r2, Math.Max(r1, used.r2));
                lastColumn = Math.Min(c2, Math.Max(c1, used.c2));
            }
            if (kind == RangeKind.Rows)
            {
                for (int r = r1; r <= lastRow; r++)
                {
                    yield return new Range(sheet, r, c1, r, c2, RangeKind.Rows);
                }
            }
            else if (kind == RangeKind.Columns)
            {
                for (int c = c1; c <= lastColumn; c++)
                {
                    yield return new Range(sheet, r1, c, r2, c, RangeKind.Columns);
                }
            }
            else
            {
                for (int r = r1; r <= lastRow; r++)
                {
                    for (int c = c1; c <= lastColumn; c++)
                    {
                        yield return new Range(sheet, r, c, r, c, RangeKind.Cells);
                    }
                }
            }
        }

        internal static string ColumnName(int column)
        {
            string name = "";
            while (column > 0)
            {
                int rest = (column - 1) % 26;
                name = (char)('A' + rest) + name;
                column = (column - 1) / 26;
            }
            return name;
        }

        internal static int ColumnNumber(string name)
        {
            int column = 0;
            foreach (char ch in name.Trim().Trim('$').ToUpperInvariant())
            {
                if (ch < 'A' || ch > 'Z')
                {
                    throw new ArgumentException("'" + name + "' is not a column name.");
                }
                column = column * 26 + (ch - 'A' + 1);
            }
            return column;
        }

        /// <summary>
        /// Reads an A1-style address: "B2", "$B$2", "A1:C3", "A:C" or "2:4".
        /// </summary>
        internal static Range Parse(Worksheet sheet, string address)
        {
            string[] parts = address.Replace("$", "").Split(':');
            Match first = Regex.Match(parts[0], "^([A-Za-z]*)([0-9]*)$");
            Match last = Regex.Match(parts.Length > 1 ? parts[1] : parts[0], "^([A-Za-z]*)([0-9]*)$");
            if (!first.Success || !last.Success || parts[0].Length == 0)
            {
                throw new ArgumentException("'" + address + "' is not a cell address.");
            }
            int fc = first.Groups[1].Length > 0 ? ColumnNumber(first.Groups[1].Value) : 1;
            int lc = last.Groups[1].Length > 0 ? ColumnNumber(last.Groups[1].Value) : _Worksheet.MaxColumns;
            int fr = first.Groups[2].Length > 0 ? int.Parse(first.Groups[2].Value) : 1;
            int lr = last.Groups[2].Length > 0 ? int.Parse(last.Groups[2].Value) : _Worksheet.MaxRows;
            RangeKind kind = first.Groups[2].Length == 0 ? RangeKind.Columns : first.Groups[1].Length == 0 ? RangeKind.Rows : RangeKind.Cells;
            return new Range(sheet, fr, fc, lr, lc, kind);
        }
    }

    public class Font
    {
        public object Bold { get; set; }

        public object Italic { get; set; }

        public object Underline { get; set; }

        public object Strikethrough { get; set; }

        public object Name { get; set; }

        public object Size { get; set; }

        public object Color { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> items = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border border;
                if (!items.TryGetValue(Index, out border))
                {
                    border = new Border();
                    items[Index] = border;
                }
                return border;
            }
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }

        public object Weight { get; set; }
    }
}
