using System;
using System.Windows.Input;
using SPACommon.Objects;

namespace Reports.ViewModel
{
    /// <summary>
    /// Removes the criterion given as the command parameter (the selected item) from the report's
    /// list.
    /// </summary>
    public class RemoveCriteriaCommand : ICommand
    {
        private ZENVANOReportSettingsViewModel vm;

        public RemoveCriteriaCommand(ZENVANOReportSettingsViewModel vm)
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
            Criteria criteria = parameter as Criteria;
            if (criteria == null)
            {
                return;
            }

            vm.SelectedCriteriaItems.Remove(criteria);
            vm.SaveSettings();
        }

        #endregion ICommand Members
    }
}
