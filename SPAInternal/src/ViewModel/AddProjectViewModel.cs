using System.Windows.Input;

namespace SPAInternal.ViewModel
{
    /// <summary>
    /// Adding a project: the command that configures the chosen task provider.
    /// </summary>
    public class AddProjectViewModel
    {
        private ICommand providerSettingsCommand;

        public ICommand ProviderSettingsCommand
        {
            get
            {
                if (providerSettingsCommand == null)
                {
                    providerSettingsCommand = new ProviderSettingsCommand(this);
                }
                return providerSettingsCommand;
            }
        }
    }
}
