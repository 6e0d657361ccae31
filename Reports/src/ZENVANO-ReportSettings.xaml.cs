/*
 * Code-behind for a settings control bound to a view model built from the report id. On Loaded it
 * hands the criteria control's full and checked lists to the view model. On Unloaded, and after
 * each reorder, it calls SaveSettings. The move handlers shift the selected criterion one place in
 * the list's observable collection and scroll it into view.
 */
using SPAInternal.Controls;
using System.Windows;
using System.Windows.Controls;
using Reports.ViewModel;
using SPACommon.Enums;
using SPACommon.Objects;

namespace Reports
{
    /// <summary>
    /// Interaction logic for ZENVANOReportSettings.xaml
    /// </summary>
    public partial class ZENVANOReportSettings : UserControl
    {
        ZENVANOReportSettingsViewModel vm;

        public ZENVANOReportSettings(string reportId)
        {
            // The view model is created before InitializeComponent and set as DataContext
            // afterwards, so bindings attach to it once the elements exist.
            vm = new ZENVANOReportSettingsViewModel(reportId);

            InitializeComponent();
            DataContext = vm;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            vm.AvailableCriteria = criteriaCategoriesControl.CriteriaList;
            vm.CheckedCriteria = criteriaCategoriesControl.CheckedCriteria;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            vm.SaveSettings();
        }

        private void MoveUp_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless the list is backed by a non-empty
            // ObservableCollection<Criteria>, the type that provides Move.
            if (!(listBoxDisplayedItems.ItemsSource is System.Collections.ObjectModel.ObservableCollection<Criteria> itemsSource) || itemsSource.Count == 0)
            {
                return;
            }

            int selectedIndex = (int)listBoxDisplayedItems.GetValue(ListBox.SelectedIndexProperty);

            // Index -1 (no selection) and index 0 (top item) are left alone; for example, index 3
            // moves to 2.
            if (selectedIndex < 1)
            {
                return;
            }

            itemsSource.Move(selectedIndex, selectedIndex - 1);
            listBoxDisplayedItems.ScrollIntoView(itemsSource[selectedIndex - 1]);

            vm.SaveSettings();
        }

        private void MoveDown_Click(object sender, RoutedEventArgs e)
        {
            if (!(listBoxDisplayedItems.ItemsSource is System.Collections.ObjectModel.ObservableCollection<Criteria> itemsSource) || itemsSource.Count == 0)
            {
                return;
            }

            int selectedIndex = (int)listBoxDisplayedItems.GetValue(ListBox.SelectedIndexProperty);

            // Rejects no selection (-1) and the last item; for example, with 5 items, index 4
            // cannot move down.
            if ((selectedIndex < 0) || (selectedIndex >= itemsSource.Count - 1))
            {
                return;
            }

            itemsSource.Move(selectedIndex, selectedIndex + 1);
            listBoxDisplayedItems.ScrollIntoView(itemsSource[selectedIndex + 1]);

            vm.SaveSettings();
        }
    }
}
