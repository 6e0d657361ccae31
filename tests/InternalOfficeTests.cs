using Microsoft.Office.Interop.Excel;
using SPAInternal.OfficeHelpers;
using Xunit;

namespace Tests
{
    public class InternalOfficeTests
    {
        [Fact]
        public void MakeTableWritesHeadersAndRowsAndMakesAListObject()
        {
            var app = new ApplicationClass();
            Workbook workbook = app.Workbooks.Add();
            var worksheet = (Worksheet)workbook.Sheets[1];
            var table = new ExcelTable();
            ExcelColumnInformation name = table.AddColumn("Name");
            table.AddColumn("Count");
            ExcelRowData row = table.AddRow();
            row[name].CellText = "Missing logic";
            row["Count"].CellText = "3";
            table.AddRow()["Name"].CellText = "Leads";

            Range range = ExcelHelpers.MakeTable(worksheet, 2, 3, table);

            Assert.Equal("Name", ((Range)worksheet.Cells[2, 3]).Value2);
            Assert.Equal("Count", ((Range)worksheet.Cells[2, 4]).Value2);
            Assert.Equal(true, ((Range)worksheet.Cells[2, 3]).Font.Bold);
            Assert.Equal("Missing logic", ((Range)worksheet.Cells[3, 3]).Value2);
            Assert.Equal("3", ((Range)worksheet.Cells[3, 4]).Value2);
            Assert.Equal("Leads", ((Range)worksheet.Cells[4, 3]).Value2);
            Assert.Equal(1, worksheet.ListObjects.Count);
            Assert.Equal(6, range.Count);
        }
    }
}
