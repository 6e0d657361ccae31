using System.Windows;
using System.Windows.Controls;

namespace Renderers
{
    /// <summary>
    /// Settings of the Excel renderers: template workbook, output folder, the sheet the results go
    /// to and whether a sheet is added for each criterion's tasks.
    /// </summary>
    public class ExcelGraphicsDriverSettings : DriverSettingsWindow
    {
        private TextBox textBoxSheetName;
        private CheckBox checkBoxCreateTaskSheets;

        public ExcelGraphicsDriverSettings()
            : base("Excel Settings", "Excel Files (*.xls;*.xlsx;*.xlt)|*.xls;*.xlsx;*.xlt|All Files (*.*)|*.*")
        {
            UIElement row;
            textBoxSheetName = AddTextRow("Sheet name:", out row);
            checkBoxCreateTaskSheets = AddCheckRow("Create task sheets");
        }

        public string SheetName
        {
            get { return textBoxSheetName.Text; }
            set { textBoxSheetName.Text = value ?? ""; }
        }

        public bool CreateTaskSheets
        {
            get { return checkBoxCreateTaskSheets.IsChecked == true; }
            set { checkBoxCreateTaskSheets.IsChecked = value; }
        }
    }
}
