// Stand-in for Microsoft.Office.Interop.Word: Tables, Table, Rows, Row, Cells and Cell. Each
// cell holds its own story of text and fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Tables : IEnumerable
    {
        private readonly Document document;
        private readonly Range scope;

        internal Tables(Document document, Range scope = null)
        {
            this.document = document;
            this.scope = scope;
        }

        private List<Table> Items
        {
            get { return (scope ?? document.Body.Whole()).TableList(); }
        }

        /// <summary>
        /// Puts a new empty table of NumRows by NumColumns in place of the range's content.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            if (Range.Story != document.Body)
            {
                throw new NotSupportedException("Tables can only be added to the main text.");
            }
            if (NumRows < 1 || NumColumns < 1 || NumColumns > 63)
            {
                throw new ArgumentOutOfRangeException("NumRows");
            }
            TableNode node = new TableNode();
            Table table = new Table(document, node);
            node.Table = table;
            for (int r = 0; r < NumRows; r++)
            {
                table.RowList.Add(new Row(table, NumColumns));
            }
            if (AutoFitBehavior is WdAutoFitBehavior)
            {
                table.AutoFit = (WdAutoFitBehavior)AutoFitBehavior;
            }
            Range.ReplaceWith(node);
            return table;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Table
    {
        private readonly Document document;
        private readonly TableNode node;
        internal readonly List<Row> RowList = new List<Row>();

        internal Table(Document document, TableNode node)
        {
            this.document = document;
            this.node = node;
        }

        internal Document Document
        {
            get { return document; }
        }

        internal WdAutoFitBehavior AutoFit { get; set; }

        internal object Format { get; private set; }

        public Rows Rows
        {
            get { return new Rows(this); }
        }

        public Range Range
        {
            get
            {
                int index = node.Story.Nodes.IndexOf(node);
                return new Range(node.Story, index, index + 1);
            }
        }

        public void AutoFormat(ref object Format, ref object ApplyBorders, ref object ApplyShading, ref object ApplyFont,
            ref object ApplyColor, ref object ApplyHeadingRows, ref object ApplyLastRow, ref object ApplyFirstColumn,
            ref object ApplyLastColumn, ref object AutoFit)
        {
            this.Format = Format;
            if (AutoFit is bool && (bool)AutoFit)
            {
                this.AutoFit = WdAutoFitBehavior.wdAutoFitContent;
            }
        }

        public void AutoFitBehavior(WdAutoFitBehavior Behavior)
        {
            AutoFit = Behavior;
        }

        internal void Delete()
        {
            int index = node.Story.Nodes.IndexOf(node);
            if (index >= 0)
            {
                node.Story.Replace(index, index + 1, new List<Node>());
            }
        }
    }

    public class Rows : IEnumerable
    {
        private readonly Table table;

        internal Rows(Table table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return table.RowList.Count; }
        }

        public Row this[int Index]
        {
            get { return table.RowList[Index - 1]; }
        }

        /// <summary>
        /// Adds an empty row before BeforeRow (a row or a row's range), or at the end; it has as
        /// many cells as the row it goes before (or the last row).
        /// </summary>
        public Row Add(ref object BeforeRow)
        {
            Row before = BeforeRow as Row;
            Range range = BeforeRow as Range;
            if (before == null && range != null)
            {
                before = range.Row;
            }
            Row pattern = before ?? table.RowList.LastOrDefault();
            Row row = new Row(table, pattern == null ? 1 : pattern.CellList.Count);
            int index = before == null ? -1 : table.RowList.IndexOf(before);
            if (index < 0)
            {
                table.RowList.Add(row);
            }
            else
            {
                table.RowList.Insert(index, row);
            }
            return row;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Row>(table.RowList).GetEnumerator();
        }
    }

    public class Row
    {
        private readonly Table table;
        internal readonly List<Cell> CellList = new List<Cell>();

        internal Row(Table table, int cells)
        {
            this.table = table;
            for (int i = 0; i < cells; i++)
            {
                CellList.Add(new Cell(this));
            }
        }

        internal Table Table
        {
            get { return table; }
        }

        internal int Index
        {
            get { return table.RowList.IndexOf(this) + 1; }
        }

        public Cells Cells
        {
            get { return new Cells(this); }
        }

        public Range Range
        {
            get { return new Range(this); }
        }

        public void Select()
        {
            table.Document.ActiveWindow.Selection.Current = new Range(this);
        }

        /// <summary>
        /// Removes the row; removing the last row removes the table.
        /// </summary>
        public void Delete()
        {
            table.RowList.Remove(this);
            if (table.RowList.Count == 0)
            {
                table.Delete();
            }
        }
    }

    public class Cells : IEnumerable
    {
        private readonly Row row;

        internal Cells(Row row)
        {
            this.row = row;
        }

        public int Count
        {
            get { return row.CellList.Count; }
        }

        public Cell this[int Index]
        {
            get { return row.CellList[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Cell>(row.CellList).GetEnumerator();
        }
    }

    public class Cell
    {
        private Row row;
        internal readonly Story Story;

        internal Cell(Row row)
        {
            this.row = row;
            Story = new Story(row.Table.Document);
        }

        public Range Range
        {
            get { return Story.Whole(); }
        }

        /// <summary>
        /// Joins the other cell of the same row into this one: its content follows this cell's,
        /// and the row has one cell less.
        /// </summary>
        public void Merge(Cell MergeTo)
        {
            if (MergeTo == this)
            {
                return;
            }
            if (MergeTo.row != row)
            {
                throw new NotSupportedException("Only cells of one row can be merged here.");
            }
            List<Node> moved = new List<Node>(MergeTo.Story.Nodes);
            MergeTo.Story.Nodes.Clear();
            Story.Replace(Story.Nodes.Count, Story.Nodes.Count, moved);
            row.CellList.Remove(MergeTo);
        }
    }
}
