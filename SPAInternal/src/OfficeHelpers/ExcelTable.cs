using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace SPAInternal.OfficeHelpers
{
    /// <summary>
    /// A table built in memory, column headers first and then rows, and written to a worksheet in
    /// one go by DisplayTable (or ExcelHelpers.MakeTable, which also makes it an Excel table).
    /// </summary>
    public class ExcelTable
    {
        private List<ExcelColumnInformation> columns = new List<ExcelColumnInformation>();
        private List<ExcelRowData> rows = new List<ExcelRowData>();

        /// <summary>
        /// Set by callers that also write the tasks behind the table's counts.
        /// </summary>
        public bool CreateSupportingTaskSheet { get; set; }

        public List<ExcelColumnInformation> Columns
        {
            get { return columns; }
        }

        public List<ExcelRowData> Rows
        {
            get { return rows; }
        }

        public ExcelColumnInformation AddColumn(string header)
        {
            ExcelColumnInformation column = new ExcelColumnInformation(header);
            columns.Add(column);
            return column;
        }

        public ExcelRowData AddRow()
        {
            ExcelRowData row = new ExcelRowData(this);
            rows.Add(row);
            return row;
        }

        /// <summary>
        /// Writes the headers at rowIndex and each row below them, starting at columnIndex. A cell
        /// marked AutoFit fits its column to the content.
        /// </summary>
        public void DisplayTable(Worksheet worksheet, int rowIndex, int columnIndex)
        {
            for (int c = 0; c < columns.Count; c++)
            {
                ExcelCellInformation header = columns[c].ColumnCellInfo;
                ExcelHelpers.SetCell(worksheet, rowIndex, columnIndex + c, header, header.AutoFit);
            }
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    ExcelCellInformation cell = rows[r][columns[c]];
                    ExcelHelpers.SetCell(worksheet, rowIndex + 1 + r, columnIndex + c, cell, cell.AutoFit);
                }
            }
        }
    }
}
