/*
 * An ICommand tied to one GASPReportSettingsViewModel that can run at any time and, when run,
 * turns that view model's TrainingMode off; the command parameter is ignored.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace SPA.Reports.ViewModel
{
    public class CloseTrainerCommand : ICommand
    {
        private GASPReportSettingsViewModel vm;

        public CloseTrainerCommand(GASPReportSettingsViewModel vm)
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
            // TrainingMode is a dependency property, so bindings on it see this change.
            vm.TrainingMode = false;
        }

        #endregion ICommand Members
    }
}
