using System.Collections.Generic;
using System.Windows.Input;
using SPACommon;
using SPAInternal.Objects;

namespace SPAInternal.ViewModel
{
    /// <summary>
    /// Adding a project: the task providers to choose from and the command that configures the
    /// chosen one.
    /// </summary>
    public class AddProjectViewModel
    {
        private ICommand providerSettingsCommand;

        public List<ITaskProvider> TaskProviders
        {
            get { return TaskProviderPluginManager.Instance.GetTaskProviderList(); }
        }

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
