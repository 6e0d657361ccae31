/*
 * Static helpers over Excel interop that write cells, style them from an ExcelCellInformation,
 * build tables, and add or remove worksheets by name. Row and column arguments are Excel's 1-based
 * indices. MakeTable lets the ExcelTable write its own contents first, then marks the header plus
 * data block as a list object.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace SPAInternal.OfficeHelpers
{
	public class ExcelHelpers
	{
		/// <summary>
		/// Passed for optional COM parameters so Excel applies its defaults.
		/// </summary>
		static object missing = Type.Missing;

		/// <summary>
		/// Writes the table first, then turns the written block into an Excel list object, and
		/// returns the block's range.
		/// </summary>
		public static Range MakeTable(Worksheet worksheet, int rowIndex, int columnIndex, ExcelTable table)
		{
			table.DisplayTable(worksheet, rowIndex, columnIndex);
			Range topLeft = (Range)worksheet.Cells[rowIndex, columnIndex];
			// The block spans Rows.Count plus one rows, which leaves room for the header. Example:
			// row 2, column 1, three rows and four columns gives A2:D5.
			Range bottomRight = (Range)worksheet.Cells[rowIndex + table.Rows.Count(), columnIndex + table.Columns.Count() - 1];
			Range range = worksheet.get_Range(topLeft, bottomRight);
			range.Select();
			// xlYes tells Excel that the first row of the range holds the headers.
			worksheet.ListObjects.Add(Microsoft.Office.Interop.Excel.XlListObjectSourceType.xlSrcRange, range, missing, XlYesNoGuess.xlYes, missing);
			return range;
		}

		/// <summary>
		/// Same as the full overload with autofit turned off.
		/// </summary>
		public static Range SetCell(Worksheet worksheet, int rowIndex, int columnIndex, ExcelCellInformation cellInformation)
		{
			return SetCell(worksheet, rowIndex, columnIndex, cellInformation, false);
		}

		public static void SetCellText(Worksheet worksheet, int rowIndex, int columnIndex, string text)
		{
			Range cell = (Range)worksheet.Cells[rowIndex, columnIndex];
			cell.Value2 = text;
		}

		public static Worksheet AddWorksheetToEnd(Workbook workbook, string sheetName)
		{
			Worksheet worksheet = null;
			// Sheets can include chart sheets, so the last one may not be a Worksheet. In that
			// case the code falls back to an unpositioned Add, which Excel places before the
			// active sheet.
			if (workbook.Sheets.Count > 0)
			{
				Worksheet last = workbook.Sheets[workbook.Sheets.Count] as Worksheet;
				if (last != null)
				{
					worksheet = workbook.Sheets.Add(missing, last, missing, missing) as Worksheet;
				}
			}
			if (worksheet == null)
			{
				worksheet = workbook.Sheets.Add(missing, missing, missing, missing) as Worksheet;
			}
			worksheet.Name = sheetName;
			return worksheet;
		}

		public static void DeleteWorksheet(Workbook workbook, string sheetName)
		{
			// The Sheets collection is 1-based, so the loop runs from 1 to Count inclusive. Only
			// the first matching sheet is deleted, and a name that matches nothing is ignored.
			for (int i = 1; i < workbook.Sheets.Count + 1; i++)
			{
				Worksheet worksheet = workbook.Sheets[i] as Worksheet;
				if (worksheet != null && worksheet.Name == sheetName)
				{
					worksheet.Delete();
					return;
				}
			}
		}

		public static Range SetCell(Worksheet worksheet, int rowIndex, int columnIndex, ExcelCellInformation cellInformation, bool autofit)
		{
			Range cell = (Range)worksheet.Cells[rowIndex, columnIndex];
			cell.Value2 = cellInformation.CellText;
			// A null colour leaves the cell's existing fill unchanged.
			if (cellInformation.BackgroundColor != null)
			{
				// ToWin32 gives the RGB integer that Excel's Color property expects.
				int c = ColorTranslator.ToWin32(cellInformation.BackgroundColor.Value);
				cell.Interior.Color = c;
			}
			// Any alignment other than these three leaves the cell's alignment as it was.
			switch (cellInformation.HorizontalAlignment)
			{
				case ExcelCellInformation.HAlignment.Left:
					cell.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					break;
				case ExcelCellInformation.HAlignment.Center:
					cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
					break;
				case ExcelCellInformation.HAlignment.Right:
					cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
					break;
			}
			// Bold is always written, so a reused cell loses any earlier bold setting.
			if (cellInformation.Bold)
			{
				cell.Font.Bold = true;
			}
			else
			{
				cell.Font.Bold = false;
			}
			if (cellInformation.ForegroundColor != null)
			{
				int c = ColorTranslator.ToWin32(cellInformation.ForegroundColor.Value);
				cell.Font.Color = c;
			}
			if (autofit)
			{
				cell.EntireColumn.AutoFit();
			}
			// Runs after AutoFit, so an explicit width overrides the autofit result.
			if (cellInformation.CellSize != null)
			{
				cell.ColumnWidth = cellInformation.CellSize;
			}

			return cell;
		}
	}
}
