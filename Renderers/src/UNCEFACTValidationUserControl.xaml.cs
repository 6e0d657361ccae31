/*
 * Code-behind that starts its DataContext view model's validation on first load and forwards
 * invalidation and cancel clicks to that model.
 */
using System.Windows;
using System.Windows.Controls;
using Renderers.ViewModel;

namespace Renderers
{
    public partial class UNCEFACTValidationUserControl : UserControl
    {
        private bool _finishedValidation;

        public UNCEFACTValidationUserControl(string uid)
        {
            InitializeComponent();
            Uid = uid;
        }

        public void InvalidateData()
        {
            (DataContext as UNCEFACTValidationViewModel).Invalid = true;
        }

        private void ValidationUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UNCEFACTValidationViewModel vm = DataContext as UNCEFACTValidationViewModel;
            // Loaded can fire again when the control re-enters the visual tree; the flag stops a
            // second start, while invalid data skips starting without setting it.
            if (vm != null && !vm.Invalid && !_finishedValidation)
            {
                _finishedValidation = true;
                vm.BeginValidation();
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as UNCEFACTValidationViewModel).CancelProcessing();
        }
    }
}
