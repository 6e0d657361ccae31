// Part of the Microsoft.Office.Interop.Excel stand-in: the plain text form in which a workbook
// is saved and read back. One "Sheet: name" line per sheet, then one "A1<TAB>value" line per
// filled cell (row by row), then its tables, links and text boxes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    internal static class WorkbookText
    {
        private const string Header = "Workbook: ";

        public static void Write(Workbook workbook, string path)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(Header + Path.GetFileName(path));
            foreach (Worksheet sheet in workbook.Sheets.Items)
            {
                text.AppendLine("Sheet: " + sheet.Name);
                foreach (long key in sheet.Values.Keys.OrderBy(p => p))
                {
                    int r = (int)(key / (_Worksheet.MaxColumns + 1));
                    int c = (int)(key % (_Worksheet.MaxColumns + 1));
                    text.AppendLine(Range.ColumnName(c) + r + "\t" + Escape(Convert.ToString(sheet.Values[key], CultureInfo.InvariantCulture)));
                }
                foreach (ListObject table in sheet.ListObjects.Items)
                {
                    text.AppendLine("Table: " + table.Range.Address.Replace("$", ""));
                }
                foreach (Hyperlink link in sheet.HyperlinkList.Items)
                {
                    text.AppendLine("Link: " + link.Range.Address.Replace("$", "") + " -> " + (link.Address.Length > 0 ? link.Address : link.SubAddress));
                }
                foreach (Shape shape in sheet.Shapes.Items)
                {
                    text.AppendLine("TextBox: " + Escape(shape.TextFrame.Text));
                }
            }
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Fills the workbook from a file in this form; a file in any other form gives one empty
        /// sheet named Sheet1.
        /// </summary>
        public static void Read(Workbook workbook, string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            Worksheet sheet = null;
            if (lines.Length > 0 && lines[0].StartsWith(Header))
            {
                foreach (string line in lines.Skip(1))
                {
                    if (line.StartsWith("Sheet: "))
                    {
                        sheet = workbook.Sheets.AddSheet(line.Substring(7), workbook.Sheets.Count);
                        continue;
                    }
                    Match cell = Regex.Match(line, "^([A-Z]+)([0-9]+)\t(.*)$");
                    if (sheet != null && cell.Success)
                    {
                        sheet.SetValue(int.Parse(cell.Groups[2].Value), Range.ColumnNumber(cell.Groups[1].Value), ReadValue(Unescape(cell.Groups[3].Value)));
                    }
                }
            }
            if (workbook.Sheets.Count == 0)
            {
                workbook.Sheets.AddSheet("Sheet1", 0);
            }
        }

        private static object ReadValue(string text)
        {
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && number.ToString(CultureInfo.InvariantCulture) == text)
            {
                return number;
            }
            return text;
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string text)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    result.Append(next == 't' ? '\t' : next == 'r' ? '\r' : next == 'n' ? '\n' : next);
                }
                else
                {
                    result.Append(text[i]);
                }
            }
            return result.ToString();
        }
    }
}
