using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Renderers
{
    /// <summary>
    /// Settings of the HTML renderer: template page, output folder, the files copied beside each
    /// page (one per line) and whether a page is added for each criterion's tasks.
    /// </summary>
    public class HTMLDriverSettings : DriverSettingsWindow
    {
        private TextBox textBoxAdditionalFiles;
        private CheckBox checkBoxCreateTaskSheets;

        public HTMLDriverSettings()
            : base("HTML Settings", "HTML Files (*.htm;*.html)|*.htm;*.html|All Files (*.*)|*.*")
        {
            AddRow(new Label() { Content = "Additional files:" });
            textBoxAdditionalFiles = new TextBox() { AcceptsReturn = true, Height = 60, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            AddRow(textBoxAdditionalFiles);
            checkBoxCreateTaskSheets = AddCheckRow("Create task pages");
        }

        public List<string> AdditionalFiles
        {
            get
            {
                return textBoxAdditionalFiles.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            set
            {
                textBoxAdditionalFiles.Text = value == null ? "" : string.Join(Environment.NewLine, value.ToArray());
            }
        }

        public bool CreateTaskSheets
        {
            get { return checkBoxCreateTaskSheets.IsChecked == true; }
            set { checkBoxCreateTaskSheets.IsChecked = value; }
        }
    }
}
