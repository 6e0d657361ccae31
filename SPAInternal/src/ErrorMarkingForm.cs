using System.Collections.Generic;
using System.Windows.Forms;

namespace SPAInternal
{
    /// <summary>
    /// Lists the tasks that could not be marked, one row each, with an OK button.
    /// </summary>
    public class ErrorMarkingForm : Form
    {
        public ErrorMarkingForm(List<ErrorTasks> errorTasks)
        {
            Text = Globals.ApplicationTitle;
            Width = 520;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;

            ListView listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            listView.Columns.Add("Unique ID", 80);
            listView.Columns.Add("Name", 180);
            listView.Columns.Add("Error", 220);
            foreach (ErrorTasks task in errorTasks)
            {
                listView.Items.Add(new ListViewItem(new[] { task.UniqueID, task.TaskName, task.ErrorText }));
            }

            Button buttonOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            AcceptButton = buttonOK;
            Controls.Add(listView);
            Controls.Add(buttonOK);
        }
    }
}
