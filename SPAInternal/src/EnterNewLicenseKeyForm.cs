namespace SPAInternal
{
    /// <summary>
    /// The key form used to replace the key already stored.
    /// </summary>
    public class EnterNewLicenseKeyForm : EnterLicenseKeyForm
    {
        public EnterNewLicenseKeyForm()
        {
            Prompt = "Please enter your new license key:";
        }
    }
}
