/*
 * Four ICommand classes that move CriteriaFieldDefinition items between the view model's
 * AvailableFields and ComparedFields lists, moving either the selected items or all of them. Each
 * command keeps the view model passed to its constructor, always answers true from CanExecute and
 * never raises CanExecuteChanged. Each one loops over a new ObservableCollection copy of its
 * source, because the loop body removes items from the lists. Moved items are added to the end of
 * the target list, so they appear in the order they were moved.
 */
using System;
using System.Windows.Input;

using SPACommon;
using System.Windows.Threading;
using System.Collections.ObjectModel;


namespace SPA.Tools.ViewModel
{
    public class AddFieldCommand : ICommand
    {
        ComparisonFieldSetupViewModel vm;
        #region ICommand Members

        public AddFieldCommand( ComparisonFieldSetupViewModel vm)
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
            if (vm.AvailableFieldsSelected.Count > 0)
            { 
            // The loop runs over a fixed copy of the selection, so removing items from
            // AvailableFields during the loop cannot change what it visits.
            foreach (CriteriaFieldDefinition cfd in new ObservableCollection<CriteriaFieldDefinition>(vm.AvailableFieldsSelected))
            {
                // The item is added to the target before it is removed from the source. For
                // example, selecting A and C from [A,B,C] appends A and then C to ComparedFields
                // and leaves [B] available.
                vm.ComparedFields.Add(cfd);
                vm.AvailableFields.Remove(cfd);

            }

        }
        } 
        #endregion
    }


     public class AddAllFieldsCommand : ICommand
    {
        ComparisonFieldSetupViewModel vm;
        #region ICommand Members

        public AddAllFieldsCommand(ComparisonFieldSetupViewModel vm)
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

            // The copy is required because the loop removes from AvailableFields itself, and
            // changing a collection while it is being enumerated throws InvalidOperationException.
            foreach (CriteriaFieldDefinition cfd in new ObservableCollection<CriteriaFieldDefinition>(vm.AvailableFields))
            {
                vm.ComparedFields.Add(cfd);
                vm.AvailableFields.Remove(cfd);

            }
        } 
        #endregion
    }


    public class RemoveFieldCommand : ICommand
    {
        ComparisonFieldSetupViewModel vm;
        #region ICommand Members

        public RemoveFieldCommand(ComparisonFieldSetupViewModel vm)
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
            // An empty selection leaves both lists unchanged.
            if (vm.ComparedFieldsSelected.Count > 0)
            {

            foreach (CriteriaFieldDefinition cfd in new ObservableCollection<CriteriaFieldDefinition>(vm.ComparedFieldsSelected))
            {
                vm.AvailableFields.Add(cfd);
                vm.ComparedFields.Remove(cfd);
            }
            }
        } 
        #endregion
    }



     public class RemoveAllFieldsCommand : ICommand
    {
        ComparisonFieldSetupViewModel vm;
        #region ICommand Members

        public RemoveAllFieldsCommand(ComparisonFieldSetupViewModel vm)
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

            // The loop runs over a copy because it empties ComparedFields while iterating.
            foreach (CriteriaFieldDefinition cfd in new ObservableCollection<CriteriaFieldDefinition>(vm.ComparedFields))
            {
                vm.AvailableFields.Add(cfd);
                vm.ComparedFields.Remove(cfd);
            }
        } 
        #endregion
    }
}
