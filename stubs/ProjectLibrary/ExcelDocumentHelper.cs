// Stand-in for ProjectLibrary.ExcelDocumentHelper of the outside ProjectLibrary: writes a data set
// as an .xlsx workbook through MiniExcel, one sheet per table.
using System.Data;
using MiniExcelLibs;

namespace ProjectLibrary
{
    public class ExcelDocumentHelper
    {
        public void ExportToExcel(string fileName, DataSet dataSet)
        {
            MiniExcel.SaveAs(fileName, dataSet, overwriteFile: true);
        }
    }
}
