using System;
using System.Windows.Input;

namespace Reports.ViewModel
{
    /// <summary>
    /// Empties the report's list.
    /// </summary>
    public class RemoveAllCriteriaCommand : ICommand
    {
        private ZENVANOReportSettingsViewModel vm;

        public RemoveAllCriteriaCommand(ZENVANOReportSettingsViewModel vm)
        {
            this.vm = vm;
        }

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            vm.SelectedCriteriaItems.Clear();
            vm.SaveSettings();
        }

        #endregion ICommand Members
    }
}
