using System.Collections.Generic;
using System.Linq;

namespace SPAInternal.OfficeHelpers
{
    /// <summary>
    /// A row of an ExcelTable: one cell per column, made empty on first use.
    /// </summary>
    public class ExcelRowData
    {
        private ExcelTable table;
        private Dictionary<ExcelColumnInformation, ExcelCellInformation> cells = new Dictionary<ExcelColumnInformation, ExcelCellInformation>();

        public ExcelRowData(ExcelTable table)
        {
            this.table = table;
        }

        public ExcelCellInformation this[ExcelColumnInformation column]
        {
            get
            {
                ExcelCellInformation cell;
                if (!cells.TryGetValue(column, out cell))
                {
                    cell = new ExcelCellInformation();
                    cells.Add(column, cell);
                }
                return cell;
            }
        }

        /// <summary>
        /// The cell under the first column with this header; throws KeyNotFoundException when the
        /// table has no such column.
        /// </summary>
        public ExcelCellInformation this[string header]
        {
            get
            {
                ExcelColumnInformation column = table.Columns.FirstOrDefault(p => p.Header == header);
                if (column == null)
                {
                    throw new KeyNotFoundException("The table has no column \"" + header + "\".");
                }
                return this[column];
            }
        }
    }
}
