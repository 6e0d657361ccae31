using System.Windows.Forms;

namespace Renderers
{
    /// <summary>
    /// Settings of the Word renderer: template document, output folder and whether a table is
    /// added for each criterion's tasks. OK closes with DialogResult.OK.
    /// </summary>
    public class WordDriverSettings : Form
    {
        private TextBox textBoxTemplate = new TextBox() { Width = 320 };
        private TextBox textBoxOutputDirectory = new TextBox() { Width = 320 };
        private CheckBox checkBoxCreateTaskSheets = new CheckBox() { Text = "Create task tables", AutoSize = true };

        public WordDriverSettings()
        {
            Text = "Word Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var table = new TableLayoutPanel() { ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
            AddRow(table, "Template document:", textBoxTemplate, delegate
            {
                var dialog = new OpenFileDialog() { Filter = "Word Templates (*.dot;*.dotx)|*.dot;*.dotx|All Files (*.*)|*.*", FileName = textBoxTemplate.Text };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxTemplate.Text = dialog.FileName;
                }
            });
            AddRow(table, "Output folder:", textBoxOutputDirectory, delegate
            {
                var dialog = new FolderBrowserDialog() { SelectedPath = textBoxOutputDirectory.Text };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxOutputDirectory.Text = dialog.SelectedPath;
                }
            });
            table.Controls.Add(checkBoxCreateTaskSheets, 1, 2);

            var ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel() { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            table.Controls.Add(buttons, 1, 3);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
        }

        public string TemplateDocument
        {
            get { return textBoxTemplate.Text; }
            set { textBoxTemplate.Text = value ?? ""; }
        }

        public string OutputDirectory
        {
            get { return textBoxOutputDirectory.Text; }
            set { textBoxOutputDirectory.Text = value ?? ""; }
        }

        public bool CreateTaskSheets
        {
            get { return checkBoxCreateTaskSheets.Checked; }
            set { checkBoxCreateTaskSheets.Checked = value; }
        }

        private void AddRow(TableLayoutPanel table, string label, TextBox textBox, System.EventHandler browse)
        {
            int row = table.RowCount++;
            table.Controls.Add(new Label() { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(textBox, 1, row);
            var button = new Button() { Text = "...", Width = 28 };
            button.Click += browse;
            table.Controls.Add(button, 2, row);
        }
    }
}
