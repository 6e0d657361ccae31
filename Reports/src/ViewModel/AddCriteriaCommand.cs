using System;
using System.Windows.Input;

namespace Reports.ViewModel
{
    /// <summary>
    /// Adds the criteria checked in the categories list to the end of the report's list; one
    /// already on the list is not added again.
    /// </summary>
    public class AddCriteriaCommand : ICommand
    {
        private ZENVANOReportSettingsViewModel vm;

        public AddCriteriaCommand(ZENVANOReportSettingsViewModel vm)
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
            vm.AddToSelection(vm.CheckedCriteria);
        }

        #endregion ICommand Members
    }
}
