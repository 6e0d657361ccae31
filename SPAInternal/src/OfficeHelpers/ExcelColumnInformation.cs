namespace SPAInternal.OfficeHelpers
{
    /// <summary>
    /// A column of an ExcelTable; its header cell carries the column's name and format.
    /// </summary>
    public class ExcelColumnInformation
    {
        public ExcelColumnInformation(string header)
        {
            ColumnCellInfo = new ExcelCellInformation { CellText = header, Bold = true };
        }

        public string Header
        {
            get { return ColumnCellInfo.CellText; }
        }

        public ExcelCellInformation ColumnCellInfo { get; private set; }
    }
}
