/*
 * A command that steps a view model through a training walkthrough, one step per Execute. The
 * first call shows the mapped-fields pane, the second shows the period pane, and every later call
 * turns TrainingMode off. The counter only increases and is never reset, so later calls on the
 * same instance keep turning training off.
 */
using System;
using System.Windows.Input;
using SPA.Reports.ViewModel;

namespace SPA.Reports.ViewModel
{
    public class ReportSettingsTrainingCommand : ICommand
    {
        private GASPReportSettingsViewModel vm;
        private int trainingIndex = 1;

        public ReportSettingsTrainingCommand(GASPReportSettingsViewModel vm)
        {
            this.vm = vm;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (trainingIndex == 1)
            {
                vm.ShowTrainingPane(TrainingStep.MappedFields);
            }

            if(trainingIndex == 2)
            {
                vm.ShowTrainingPane(TrainingStep.Period);
            }

            if (trainingIndex > 2)
            {
                vm.TrainingMode = false;
            }

            trainingIndex = trainingIndex + 1;
            
        }
    }
}
