using System;
using System.Linq;
using System.Windows.Input;
using SPACommon.Objects;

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
            if (vm.CheckedCriteria == null)
            {
                return;
            }

            foreach (Criteria criteria in vm.CheckedCriteria)
            {
                if (!vm.SelectedCriteriaItems.Any(p => p.CriteriaId == criteria.CriteriaId))
                {
                    vm.SelectedCriteriaItems.Add(criteria);
                }
            }
            vm.SaveSettings();
        }

        #endregion ICommand Members
    }
}
