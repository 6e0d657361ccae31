using System.Drawing;
using System.Windows.Forms;

namespace SPAInternal
{
    /// <summary>
    /// Asks for a licence key: a prompt, a key box, OK and Cancel. KeyManager checks the key and,
    /// when it is refused, shows the form again with the refusal as the prompt.
    /// </summary>
    public class EnterLicenseKeyForm : Form
    {
        private Label labelPrompt;
        private TextBox textBoxKey;

        public EnterLicenseKeyForm()
        {
            Text = Globals.ApplicationTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 130);

            labelPrompt = new Label { Name = "labelPrompt", Location = new Point(12, 12), Size = new Size(376, 40), Text = "Please enter your license key:" };
            textBoxKey = new TextBox { Name = "textBoxKey", Location = new Point(12, 56), Size = new Size(376, 20) };
            Button buttonOK = new Button { Name = "buttonOK", Text = "OK", Location = new Point(232, 92), DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", Location = new Point(313, 92), DialogResult = DialogResult.Cancel };
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { labelPrompt, textBoxKey, buttonOK, buttonCancel });
        }

        /// <summary>
        /// The key as typed, without surrounding spaces.
        /// </summary>
        public string EnteredKey
        {
            get { return textBoxKey.Text.Trim(); }
        }

        public string Prompt
        {
            get { return labelPrompt.Text; }
            set { labelPrompt.Text = value; }
        }

        /// <summary>
        /// Tells the user where a permanent key is ordered.
        /// </summary>
        public static void OpenOrderURL()
        {
            MessageBox.Show("Please contact " + Globals.Organization + " to order a license key.", Globals.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
