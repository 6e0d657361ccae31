using System;
using System.Data;

namespace Renderers.ViewModel
{
    /// <summary>
    /// Holds a score's additional information text and its table data. The table data is
    /// tab-separated text with one row per line, the first line holding the column headers.
    /// </summary>
    public class AdditionalInformationViewModel
    {
        public AdditionalInformationViewModel(string additionalInfo, string additionalInfoMatrix)
        {
            AdditionalInfo = additionalInfo ?? "";
            AdditionalInfoMatrix = additionalInfoMatrix ?? "";
            Table = BuildTable(AdditionalInfoMatrix);
        }

        public string AdditionalInfo { get; private set; }

        public string AdditionalInfoMatrix { get; private set; }

        /// <summary>
        /// The table data as rows and columns; empty when the score has no table data.
        /// </summary>
        public DataTable Table { get; private set; }

        public bool HasTable
        {
            get { return Table.Columns.Count > 0; }
        }

        private static DataTable BuildTable(string matrix)
        {
            var table = new DataTable();
            string[] lines = matrix.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
            {
                return table;
            }
            foreach (string header in lines[0].Split('\t'))
            {
                string name = header;
                // DataTable refuses two columns of one name, so a repeated header gets a number.
                for (int i = 2; table.Columns.Contains(name); i++)
                {
                    name = header + " " + i;
                }
                table.Columns.Add(name);
            }
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                DataRow row = table.NewRow();
                for (int c = 0; c < cells.Length && c < table.Columns.Count; c++)
                {
                    row[c] = cells[c];
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
