// Stand-in for Microsoft.Office.Interop.PowerPoint: Table, Rows, Row, Columns, Column,
// CellRange, Cell and Borders. Every cell has its own shape with a text frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Table
    {
        private readonly Shape shape;
        internal readonly List<Row> RowList = new List<Row>();
        internal readonly List<float> ColumnWidths = new List<float>();

        internal Table(Shape shape, int rows, int columns, float columnWidth)
        {
            this.shape = shape;
            for (int c = 0; c < columns; c++)
            {
                ColumnWidths.Add(columnWidth);
            }
            for (int r = 0; r < rows; r++)
            {
                RowList.Add(new Row(this));
            }
        }

        internal Shape Shape
        {
            get { return shape; }
        }

        public Rows Rows
        {
            get { return new Rows(this); }
        }

        public Columns Columns
        {
            get { return new Columns(this); }
        }

        public Cell Cell(int Row, int Column)
        {
            return RowList[Row - 1].CellList[Column - 1];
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
        /// Adds an empty row before the 1-based BeforeRow, or at the end for -1.
        /// </summary>
        public Row Add(int BeforeRow = -1)
        {
            Row row = new Row(table);
            if (BeforeRow == -1)
            {
                table.RowList.Add(row);
            }
            else if (BeforeRow >= 1 && BeforeRow <= table.RowList.Count)
            {
                table.RowList.Insert(BeforeRow - 1, row);
            }
            else
            {
                throw new ArgumentOutOfRangeException("BeforeRow");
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
        private float minimumHeight;

        internal Row(Table table)
        {
            this.table = table;
            for (int c = 0; c < table.ColumnWidths.Count; c++)
            {
                CellList.Add(new Cell(table));
            }
        }

        public CellRange Cells
        {
            get { return new CellRange(CellList); }
        }

        /// <summary>
        /// The row grows with its text: the most lines in any cell at about 22 points a line
        /// (18-point text), and at least the height set.
        /// </summary>
        public float Height
        {
            get
            {
                int lines = CellList.Max(p => p.TextLines);
                return Math.Max(minimumHeight, lines * 21.6f + 7.2f);
            }
            set { minimumHeight = value; }
        }

        public void Delete()
        {
            table.RowList.Remove(this);
            if (table.RowList.Count == 0)
            {
                table.Shape.Delete();
            }
        }
    }

    public class Columns
    {
        private readonly Table table;

        internal Columns(Table table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return table.ColumnWidths.Count; }
        }

        public Column this[int Index]
        {
            get
            {
                if (Index < 1 || Index > table.ColumnWidths.Count)
                {
                    throw new ArgumentOutOfRangeException("Index");
                }
                return new Column(table, Index - 1);
            }
        }

        /// <summary>
        /// Adds an empty column before the 1-based BeforeColumn, or at the end for -1, as wide
        /// as the last column; the table grows by that width.
        /// </summary>
        public Column Add(int BeforeColumn = -1)
        {
            int index = BeforeColumn == -1 ? table.ColumnWidths.Count : BeforeColumn - 1;
            if (index < 0 || index > table.ColumnWidths.Count)
            {
                throw new ArgumentOutOfRangeException("BeforeColumn");
            }
            table.ColumnWidths.Insert(index, table.ColumnWidths.Last());
            foreach (Row row in table.RowList)
            {
                row.CellList.Insert(index, new Cell(table));
            }
            return new Column(table, index);
        }
    }

    public class Column
    {
        private readonly Table table;
        private readonly int index;

        internal Column(Table table, int index)
        {
            this.table = table;
            this.index = index;
        }

        public CellRange Cells
        {
            get { return new CellRange(table.RowList.Select(p => p.CellList[index]).ToList()); }
        }

        public float Width
        {
            get { return table.ColumnWidths[index]; }
            set { table.ColumnWidths[index] = value; }
        }
    }

    public class CellRange : IEnumerable
    {
        private readonly List<Cell> cells;

        internal CellRange(List<Cell> cells)
        {
            this.cells = cells;
        }

        public int Count
        {
            get { return cells.Count; }
        }

        public Cell this[int Index]
        {
            get { return cells[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Cell>(cells).GetEnumerator();
        }
    }

    public class Cell
    {
        private readonly Table table;
        private readonly Shape shape;
        private readonly Borders borders = new Borders();

        internal Cell(Table table)
        {
            this.table = table;
            shape = new Shape(this, "Cell", 0, 0, 0, 0, true);
        }

        internal Table Table
        {
            get { return table; }
        }

        internal int TextLines
        {
            get { return Math.Max(1, shape.TextFrame.Text.Split('\r').Length); }
        }

        public Shape Shape
        {
            get { return shape; }
        }

        public Borders Borders
        {
            get { return borders; }
        }
    }

    public class Borders
    {
        private readonly Dictionary<PpBorderType, LineFormat> items = new Dictionary<PpBorderType, LineFormat>();

        public LineFormat this[PpBorderType BorderType]
        {
            get
            {
                LineFormat line;
                if (!items.TryGetValue(BorderType, out line))
                {
                    line = new LineFormat();
                    items[BorderType] = line;
                }
                return line;
            }
        }
    }
}
