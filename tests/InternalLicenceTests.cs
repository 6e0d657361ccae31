using System.IO;
using System.Linq;
using System.Windows.Forms;
using SPAInternal;
using Xunit;

namespace Tests
{
    public class InternalLicenceTests
    {
        [Fact]
        public void AllowRunShowsTheKeyDialogRefusesATypedKeyAndStoresNothing()
        {
            string firstPrompt = new EnterLicenseKeyForm().Prompt;
            string refusalPrompt = null;
            int ticks = 0;

            // The dialog is modal: a timer in its message loop types a key and presses OK; when the
            // dialog comes back with the refusal as its prompt, it presses Cancel.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<EnterLicenseKeyForm>().FirstOrDefault(p => p.Visible);
                if (form == null)
                {
                    return;
                }
                if (form.Prompt == firstPrompt && ++ticks < 50)
                {
                    form.Controls.Find("textBoxKey", false).Single().Text = "ABCDE-12345-FGHIJ-67890";
                    ((Button)form.AcceptButton).PerformClick();
                }
                else
                {
                    refusalPrompt = form.Prompt;
                    ((Button)form.CancelButton).PerformClick();
                }
            };
            timer.Start();
            bool allowed = SPAInternal.KeyManager.AllowRun();
            timer.Stop();

            Assert.False(allowed);
            Assert.Equal("The license key is not valid.", refusalPrompt);
            Assert.False(File.Exists(SPAInternal.KeyManager.GetKeyFilename()));
            Assert.False(SPAInternal.KeyManager.IsProVersion());
            Assert.False(Globals.IsProVersion);
        }
    }
}
