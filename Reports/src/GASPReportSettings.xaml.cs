/*
 * Code-behind for a settings panel. The constructor builds a GASPReportSettingsViewModel, makes it
 * the DataContext so the XAML bindings resolve against it, fills in its trainer title and text,
 * and turns training mode on. Once loaded, the control measures where two of its elements sit and
 * passes those X offsets to the view model, which uses them to place help panes. The mapped-field
 * hyperlink opens a MappedFieldPicker dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using SPA.Reports.ViewModel;

namespace Reports
{
	/// <summary>
	/// Interaction logic for GASPReportSettings.xaml
	/// </summary>
	public partial class GASPReportSettings : UserControl
	{
        GASPReportSettingsViewModel vm;
        
		public GASPReportSettings()
		{
			InitializeComponent();

            // Created once per control and kept in vm, so later handlers update the same object
            // the bindings read.
            vm = new GASPReportSettingsViewModel();
            this.DataContext = vm;

            vm.TrainerContent = "The mapped fields are used to define the relationship between user defined fields and GASP fields that are not" +
                                " explicitly supported.  Items such as SOW, GAP CAM codes, etc which have no direct meaning in Project, but do" +
                                " mean something to the report.  These are optional.";

            vm.TrainerTitle = "Welcome to the GASP Report";
            // RequestClose events raised by the view model are routed to CloseWindow on this
            // control.
            vm.RequestClose += CloseWindow;
            vm.TrainingMode = true;
		}

        /// <summary>
        /// Runs from the Loaded event, after layout, when TranslatePoint can report real positions.
        /// Each element's top-left corner is mapped into this control's coordinates and only X is
        /// kept, truncated to int, so 152.7 becomes 152.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Set the position of the help panes that deals with the EV method
            Point p = listViewEVMethod.TranslatePoint(new Point(0, 0), this);
            vm.TrainerPanePosition2 = (int)p.X;

            p = textBlockPeriod.TranslatePoint(new Point(0, 0), this);
            vm.TrainerPanePosition3 = (int)p.X;
        }

        private void DateTimePicker_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
        {
        }

        private void hyperlinkMappedField_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            MappedFieldPicker choose = new MappedFieldPicker();
            // ShowDialog blocks until the picker closes. Marking the event handled keeps WPF from
            // trying to navigate to the hyperlink's target.
            choose.ShowDialog();

            e.Handled = true;
        }

        public void CloseWindow(object source, EventArgs args)
        {
        }

        private void buttonAddCriteria_Click(object sender, RoutedEventArgs e)
        {
        }

        private void buttonAddAllCriteria_Click(object sender, RoutedEventArgs e)
        {
        }

        private void buttonRemoveCriteria_Click(object sender, RoutedEventArgs e)
        {
        }

        private void buttonRemoveAllCriteria_Click(object sender, RoutedEventArgs e)
        {
        }

        private void buttonMoveUp_Click(object sender, RoutedEventArgs e)
        {
        }

        private void buttonMoveDown_Click(object sender, RoutedEventArgs e)
        {
        }
	}
}
