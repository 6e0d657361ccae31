// Stand-in for Microsoft.Office.Interop.Excel: Worksheet, Tab, ListObjects/ListObject and
// Hyperlinks/Hyperlink. A worksheet keeps its cell values, formats, tables, links and text
// boxes in memory.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        private readonly Workbook workbook;
        private string name;
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();
        internal readonly Dictionary<string, CellFormat> Formats = new Dictionary<string, CellFormat>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        private readonly Tab tab = new Tab();
        private readonly ListObjects listObjects;
        private readonly Shapes shapes;
        private readonly Hyperlinks hyperlinks;

        internal _Worksheet(Workbook workbook, string name)
        {
            this.workbook = workbook;
            this.name = name;
            this.listObjects = new ListObjects(this);
            this.shapes = new Shapes();
            this.hyperlinks = new Hyperlinks((Worksheet)this);
        }

        internal Workbook Workbook
        {
            get { return workbook; }
        }

        internal _Application Application
        {
            get { return workbook.Application; }
        }

        /// <summary>
        /// The sheet's name; Excel refuses an empty name, one over 31 characters, one holding
        /// : \ / ? * [ ] or one already used by another sheet of the workbook.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny(new[] { ':', '\\', '/', '?', '*', '[', ']' }) >= 0)
                {
                    throw new ArgumentException("'" + value + "' is not a valid sheet name.");
                }
                foreach (Worksheet other in workbook.Sheets.Items)
                {
                    if (other != this && string.Equals(other.Name, value, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("The sheet name '" + value + "' is already taken.");
                    }
                }
                name = value;
            }
        }

        public Range Cells
        {
            get { return new Range((Worksheet)this, 1, 1, MaxRows, MaxColumns, RangeKind.Cells); }
        }

        public Range Columns
        {
            get { return new Range((Worksheet)this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns); }
        }

        public Range Rows
        {
            get { return new Range((Worksheet)this, 1, 1, MaxRows, MaxColumns, RangeKind.Rows); }
        }

        /// <summary>
        /// The block from the first to the last cell holding a value (A1 on an empty sheet).
        /// </summary>
        public Range UsedRange
        {
            get
            {
                if (Values.Count == 0)
                {
                    return new Range((Worksheet)this, 1, 1, 1, 1, RangeKind.Cells);
                }
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                foreach (long key in Values.Keys)
                {
                    int r = (int)(key / (MaxColumns + 1));
                    int c = (int)(key % (MaxColumns + 1));
                    r1 = Math.Min(r1, r);
                    c1 = Math.Min(c1, c);
                    r2 = Math.Max(r2, r);
                    c2 = Math.Max(c2, c);
                }
                return new Range((Worksheet)this, r1, c1, r2, c2, RangeKind.Cells);
            }
        }

        /// <summary>
        /// The range between two cells given as Range objects or as A1-style addresses.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = ToRange(Cell1);
            Range second = Cell2 == null || Cell2 == Type.Missing ? first : ToRange(Cell2);
            return new Range((Worksheet)this, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column),
                Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn), RangeKind.Cells);
        }

        private Range ToRange(object cell)
        {
            Range range = cell as Range;
            if (range != null)
            {
                return range;
            }
            return Range.Parse((Worksheet)this, Convert.ToString(cell));
        }

        public Tab Tab
        {
            get { return tab; }
        }

        internal Hyperlinks HyperlinkList
        {
            get { return hyperlinks; }
        }

        public ListObjects ListObjects
        {
            get { return listObjects; }
        }

        public Shapes Shapes
        {
            get { return shapes; }
        }

        public void Activate()
        {
            workbook.Activate();
            workbook.Sheets.Active = (Worksheet)this;
        }

        public void Select(object Replace = null)
        {
            Activate();
        }

        public void Delete()
        {
            workbook.Sheets.Remove((Worksheet)this);
        }

        internal object GetValue(int row, int column)
        {
            object value;
            Values.TryGetValue(Key(row, column), out value);
            return value;
        }

        internal void SetValue(int row, int column, object value)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                Values.Remove(Key(row, column));
            }
            else
            {
                Values[Key(row, column)] = value;
            }
        }

        internal static long Key(int row, int column)
        {
            return (long)row * (MaxColumns + 1) + column;
        }

        internal CellFormat Format(string address)
        {
            CellFormat format;
            if (!Formats.TryGetValue(address, out format))
            {
                format = new CellFormat();
                Formats[address] = format;
            }
            return format;
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook workbook, string name)
            : base(workbook, name)
        {
        }
    }

    /// <summary>
    /// The formats set on one address (Font, Interior, Borders, alignment, number format).
    /// </summary>
    internal class CellFormat
    {
        public readonly Font Font = new Font();
        public readonly Interior Interior = new Interior();
        public readonly Borders Borders = new Borders();
        public object HorizontalAlignment;
        public object NumberFormat;
    }

    public class Tab
    {
        public object Color { get; set; }
    }

    public class ListObjects : IEnumerable
    {
        private readonly _Worksheet sheet;
        internal readonly List<ListObject> Items = new List<ListObject>();

        internal ListObjects(_Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Turns a range into a table (with xlYes its first row holds the headers); tables may
        /// not overlap.
        /// </summary>
        public ListObject Add(XlListObjectSourceType SourceType = XlListObjectSourceType.xlSrcRange, object Source = null,
            object LinkSource = null, XlYesNoGuess XlListObjectHasHeaders = XlYesNoGuess.xlGuess, object Destination = null)
        {
            Range range = Source as Range;
            if (range == null)
            {
                throw new ArgumentException("A table needs a source range.");
            }
            foreach (ListObject other in Items)
            {
                if (other.Range.Overlaps(range))
                {
                    throw new InvalidOperationException("A table cannot overlap another table.");
                }
            }
            ListObject table = new ListObject(range);
            Items.Add(table);
            return table;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class ListObject
    {
        internal ListObject(Range range)
        {
            Range = range;
        }

        internal Range Range { get; private set; }
    }

    public class Hyperlinks : IEnumerable
    {
        private readonly Worksheet sheet;
        internal readonly List<Hyperlink> Items = new List<Hyperlink>();

        internal Hyperlinks(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Links the anchor cell to Address (a file or URL) or SubAddress (a place in the
        /// workbook); TextToDisplay, when given, becomes the cell's value.
        /// </summary>
        public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            Range anchor = (Range)Anchor;
            Hyperlink link = new Hyperlink(anchor, Address, SubAddress as string);
            if (TextToDisplay != null && TextToDisplay != Type.Missing && !"".Equals(TextToDisplay))
            {
                anchor.Value2 = TextToDisplay;
            }
            else if (anchor.Value2 == null)
            {
                anchor.Value2 = string.IsNullOrEmpty(Address) ? link.SubAddress : Address;
            }
            anchor.Worksheet.HyperlinkList.Items.RemoveAll(p => p.Range.Address == anchor.Address);
            anchor.Worksheet.HyperlinkList.Items.Add(link);
            return link;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Hyperlink
    {
        internal Hyperlink(Range range, string address, string subAddress)
        {
            Range = range;
            Address = address ?? "";
            SubAddress = subAddress ?? "";
        }

        internal Range Range { get; set; }

        internal string Address { get; private set; }

        internal string SubAddress { get; private set; }
    }
}
