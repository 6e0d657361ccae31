/*
 * Hosts an OverallScoreViewModel as its own DataContext, seeds it when loaded from an
 * OverallScoreSetup passed in through Tag, and exposes the view model's resulting setup. When the
 * view model raises RequestClose, the enclosing window's DialogResult is set from whether a setup
 * exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SPAInternal.Objects;
using Reports.ViewModel;


namespace Reports
{
    /// <summary>
    /// Interaction logic for OverallScoreSettingsUserControl.xaml
    /// </summary>
    public partial class OverallScoreSettingsUserControl : UserControl
    {
        private OverallScoreViewModel vm;

        /// <summary>
        /// Reads through to the view model, so callers see whatever setup it currently holds.
        /// </summary>
        public OverallScoreSetup OverallScoreSetup
        {
            get
            {
                return vm.OverallScoreSetup;
            }
        }

        public OverallScoreSettingsUserControl()
        {
            this.InitializeComponent();
            vm = new OverallScoreViewModel();
            vm.RequestClose += new EventHandler(vm_RequestClose);
            this.DataContext = vm;
        }

        void vm_RequestClose(object sender, EventArgs e)
        {
            Window w = Window.GetWindow(this);
            // True when the view model holds a setup, false when it is null; setting DialogResult
            // on a window opened with ShowDialog closes that window.
            w.DialogResult = vm.OverallScoreSetup != null;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {          
            if (this.Tag != null)
            {
                // A Tag of any other type is ignored and the view model is left as constructed.
                var setup = this.Tag as OverallScoreSetup;
                if (setup != null)
                {
                    vm.SetSettings(setup);
                }
            }
        }
    }
}
