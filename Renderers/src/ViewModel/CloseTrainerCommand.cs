/*
 * Command that can always run and asks the given view model to close the trainer window;
 * CanExecuteChanged is never raised here, so bound controls stay enabled.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Renderers.ViewModel
{
    public class CloseTrainerCommand:ICommand
    {
        GASPReportViewModel vm;
        public CloseTrainerCommand(GASPReportViewModel vm)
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
            vm.CloseTrainerWindow();
        }

        #endregion
    }
}
