using System;
using System.Windows.Input;

namespace Reports.ViewModel
{
    /// <summary>
    /// Adds every available criterion to the end of the report's list; one already on the list
    /// is not added again.
    /// </summary>
    public class AddAllCriteriaCommand : ICommand
    {
        private ZENVANOReportSettingsViewModel vm;

        public AddAllCriteriaCommand(ZENVANOReportSettingsViewModel vm)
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
            vm.AddToSelection(vm.AvailableCriteria);
        }

        #endregion ICommand Members
    }
}
