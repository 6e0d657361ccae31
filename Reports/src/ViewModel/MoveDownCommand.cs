using System;
using System.Windows.Input;
using SPACommon.Objects;

namespace Reports.ViewModel
{
    /// <summary>
    /// Moves the criterion given as the command parameter (the selected item) one place down the
    /// report's list; the last one stays where it is.
    /// </summary>
    public class MoveDownCommand : ICommand
    {
        private ZENVANOReportSettingsViewModel vm;

        public MoveDownCommand(ZENVANOReportSettingsViewModel vm)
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
            int index = vm.SelectedCriteriaItems.IndexOf(parameter as Criteria);
            if (index < 0 || index >= vm.SelectedCriteriaItems.Count - 1)
            {
                return;
            }

            vm.SelectedCriteriaItems.Move(index, index + 1);
            vm.SaveSettings();
        }

        #endregion ICommand Members
    }
}
