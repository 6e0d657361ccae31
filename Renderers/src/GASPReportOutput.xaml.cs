/*
 * Displays a GASP report as a WPF control that plugs into the host through
 * SPACommon.IOutputRenderer. The host calls RenderOutput, which turns each project key into an
 * OutputDefinition kept in FinalOutputs and reportKeys; DoOutputDisplay then returns this same
 * control, whose XAML binds to the GASPReportViewModel set as its DataContext. On Loaded the view
 * model is initialized and a training walk-through starts at the Intro step, and
 * Adorners_VisibilityCallBack shows only the adorners tagged with the current step. Button
 * handlers open modal dialogs, show or hide the coach panel, and add or remove criteria through
 * the view model. Printing builds a separate Grid from the view model's collection view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Security.Permissions;
using SPAInternal.Objects;
using SPAInternal;
using Renderers.ViewModel;
using SPAInternal.Controls;

namespace Renderers
{
    public partial class GASPReportOutput : UserControl, SPACommon.IOutputRenderer
    {
        #region Data Members
        /// <summary>
        /// Holds the message exposed through LastError; ClearError resets it and hadError at the
        /// start of each RenderOutput.
        /// </summary>
        string lastError = "";
        bool hadError = false;

        /// <summary>
        /// Maps each OutputDefinition Id created in RenderOutput to the ExtractedTaskInformation it
        /// came from; a new dictionary replaces it on every render.
        /// </summary>
        Dictionary<string, SPACommon.Objects.ExtractedTaskInformation> reportKeys = null;
        GASPReportViewModel vm = null;
        /// <summary>
        /// Remembers the element whose adorner the visibility callback last allowed to show.
        /// </summary>
        UIElement activeAdornerElement = null;

        #endregion

        #region Constructors
        public GASPReportOutput()
        {
            vm = new GASPReportViewModel();
            // The DataContext is assigned before InitializeComponent, so the XAML bindings resolve
            // against vm as soon as the elements are created.
            this.DataContext = vm;
            InitializeComponent();
            activeAdornerElement = null;
            // Any update the view model requests runs GASPReportOutput_RequestUpdate, which
            // refreshes the trainable controls and then forces a layout pass.
            vm.RequestUpdate += new EventHandler(GASPReportOutput_RequestUpdate);
        }



        void GASPReportOutput_RequestUpdate(object sender, EventArgs e)
        {
            BelriZa.TrainableControl.UpdateTrainableControls();
            // The layout pass makes WPF re-evaluate the adorners after the training state has
            // changed.
            UpdateLayout();
        }


        /// <summary>
        /// Decides whether one adorner is visible. It returns false whenever training mode is off
        /// or no parameter is given, and true only when the parameter's first element equals the
        /// view model's current training step.
        /// </summary>
        bool Adorners_VisibilityCallBack(UIElement adorned, object parameter)
        {
            if (parameter == null || !vm.TrainingMode)
            {
                return false;
            }
            // The parameter is expected to be an array whose element 0 is a GASPTrainingSteps
            // value naming the step this adorner belongs to.
            Array arr = parameter as Array;
            GASPTrainingSteps require = (GASPTrainingSteps)arr.GetValue(0);
            if (require == vm.CurrentTrainingStep)
            {
                activeAdornerElement = adorned;
                return true;
            }
            return false;
        }

        #endregion

        #region IOutputRenderer

        #region Events

        public event SPACommon.OutputRequestDelegate OutputRequest;

        #endregion

        #region Members
        public string LastError
        {
            get { return lastError; }
        }


        public string ImageFileName
        {
            get { return "Excel-64.png"; }
        }

        public string SmallImageFileName
        {
            get { return "excel.png"; }
        }

        public string RendererName
        {
            get { return "GASP Report"; }
        }

        public string Author
        {
            get { return Globals.Author; }
        }

        public string Company
        {
            get { return Globals.Author; }
        }

        public string Version
        {
            get { return Globals.Version; }
        }

        public bool RequiresOutput
        {
            get { return true; }
        }

        public bool CanCopy
        {
            get { return true; }
        }

        public bool CanPrint
        {
            get { return true; }
        }

        public string Id
        {
            // A fixed identifier string; every instance of this renderer returns the same value.
            get { return "{D8B90455-1325-4AA8-90EF-21DA467614D3}"; }
        }

        List<SPACommon.Objects.OutputDefinition> finalOutputs;
        /// <summary>
        /// The list is created on first access and kept afterwards, so every later read returns the
        /// same list.
        /// </summary>
        public List<SPACommon.Objects.OutputDefinition> FinalOutputs
        {
            get
            {
                if (finalOutputs == null)
                {
                    finalOutputs = new List<SPACommon.Objects.OutputDefinition>();
                }
                return finalOutputs;
            }
        }

        #endregion


        public void DoCopy()
        {
            MessageBox.Show("Copy TODO");
        }

        public void DoPrint()
        {
            MessageBox.Show("Print TODO");
        }


        public bool HasCustomSettings
        {
            get { return false; }
        }


        /// <summary>
        /// Returns true without touching the settings, which fits HasCustomSettings being false.
        /// </summary>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            return true;
        }


        public bool HasDefaultSettings
        {
            get { return false; }
        }


        /// <summary>
        /// Returns null for any report type, which fits HasDefaultSettings being false.
        /// </summary>
        public Dictionary<string, string> GetDefaultSettings(string reportTypeId)
        {
            return null;
        }


        public bool Initialize(Dictionary<string, string> settings)
        {
            return true;
        }


        /// <summary>
        /// Builds one output definition per project key. Each definition is marked as display-only
        /// (no output file), labelled through ReportUtils.GetDisplayName, and recorded in both
        /// reportKeys and FinalOutputs. The method returns true.
        /// </summary>
        public bool RenderOutput(SPACommon.Objects.ReportOutput reportOutput, SPACommon.Objects.FinalReportOutputInformation finalOutputInformation)
        {
            ClearError();

            bool result = true;

            // A fresh dictionary drops the keys from any earlier render. FinalOutputs is not
            // cleared here, so its entries from earlier calls remain.
            reportKeys = new Dictionary<string, SPACommon.Objects.ExtractedTaskInformation>();

            foreach (SPACommon.Objects.ExtractedTaskInformation info in reportOutput.ProjectKeys)
            {
                SPACommon.Objects.OutputDefinition item = new SPACommon.Objects.OutputDefinition();
                item.HasOutputFile = false;
                item.ProjectItem = info.ProjectItem;
                item.DisplayName = SPAInternal.ReportUtils.GetDisplayName(info.TaskProviderId, info.ProjectItemData, true);
                item.HasOutputDisplay = true;
                // Dictionary.Add throws ArgumentException if two definitions carry the same Id.
                reportKeys.Add(item.Id, info);
                FinalOutputs.Add(item);
            }

            return result;
        }

        private void ClearError()
        {
            hadError = false;
            lastError = "";
        }

        /// <summary>
        /// Every output definition is displayed by this same control instance, whatever definition
        /// is passed in.
        /// </summary>
        public System.Windows.Controls.UserControl DoOutputDisplay(SPACommon.Objects.OutputDefinition outputDefinition)
        {
            return this;
        }


        public bool DoOutputFile(SPACommon.Objects.OutputDefinition outputDefinition)
        {
            return false;
        }

        #endregion     

        /// <summary>
        /// Selects the report item carried in the clicked button's CommandParameter. It opens the
        /// coach panel and its splitter if they are hidden, then scrolls the list so the selected
        /// item is visible.
        /// </summary>
        private void ButtonCoach_Click(object sender, RoutedEventArgs e)
        {
            vm.SelectedReportItem = (((System.Windows.Controls.Button)sender).CommandParameter as GASPReportItem);
            if (stackPanelCoach.Visibility != System.Windows.Visibility.Visible)
            {
                gridSplitter.Visibility = System.Windows.Visibility.Visible;
                stackPanelCoach.Visibility = System.Windows.Visibility.Visible;
                // An Auto row sizes to the coach panel's content; Hyperlink_Click later collapses
                // the row again.
                coachGridRow.Height = new GridLength(100, GridUnitType.Auto);
            }
            listViewGASPReportItems.ScrollIntoView(vm.SelectedReportItem);
        }

        /// <summary>
        /// Has the (object, EventArgs) signature so it can be attached to an event. Turning
        /// TrainingMode off makes Adorners_VisibilityCallBack return false for every adorner.
        /// </summary>
        public void CloseWindow(object source, EventArgs args)
        {
            vm.TrainingMode = false;
            UpdateLayout(); //Force adorner to update.
        }

        /// <summary>
        /// Removes an item only after the user answers Yes. The button's Uid carries the identifier
        /// that vm.RemoveItem expects.
        /// </summary>
        private void removeButton_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to remove this criteria from the report?", "Remove Item", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
                string s = button.Uid;
                vm.RemoveItem(s);
            }
        }

        /// <summary>
        /// Opens AddCriteriaWindow on the same view model. ShowDialog returns a nullable bool, so
        /// comparing with true treats both false and null as a cancel.
        /// </summary>
        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            AddCriteriaWindow acw = new AddCriteriaWindow(vm);

            if (acw.ShowDialog() == true)
            {
                foreach (string gid in acw.SelectedReportIds)
                {
                    vm.AddItemCriteria(gid);
                }

            }
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Collapses the coach row to zero height and hides the panel and splitter, which
            // undoes what ButtonCoach_Click opened.
            coachGridRow.Height = new GridLength(0, GridUnitType.Star);
            gridSplitter.Visibility = System.Windows.Visibility.Hidden;
            stackPanelCoach.Visibility = System.Windows.Visibility.Hidden;
        }

        private void ButtonThreshold_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The sender must be a Hyperlink; the cast throws for any other element. The item is
            // selected before the modal ChangeThreshold dialog opens, and the dialog result is not
            // used.
            vm.SelectedReportItem = ((Hyperlink)sender).CommandParameter as GASPReportItem;
            ChangeThreshold ct = new ChangeThreshold();
            ct.ShowDialog();
        }

        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                Size pageSize = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                // The printed report is a FlowDocument holding one BlockUIContainer that wraps the
                // grid from GenerateExportedReportGrid.
                System.Windows.Documents.FlowDocument fdReport = new System.Windows.Documents.FlowDocument();
                fdReport.Blocks.Add(new BlockUIContainer(GenerateExportedReportGrid()));
                fdReport.PageHeight = printDialog.PrintableAreaHeight;
                fdReport.PageWidth = printDialog.PrintableAreaWidth;
                fdReport.PagePadding = new Thickness(25);
                // Setting ColumnWidth to the full printable width keeps the FlowDocument from
                // splitting the page into several text columns.
                fdReport.ColumnWidth = pageSize.Width;
                // FlowDocument implements IDocumentPaginatorSource explicitly, so the cast is
                // needed to reach its paginator.
                printDialog.PrintDocument(((IDocumentPaginatorSource)fdReport).DocumentPaginator, "GASP Report");
            }
        }

        /// <summary>
        /// When the containing window closes, the view model stores which report items are visible.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            vm.SaveVisibleReportItems();
        }

        /// <summary>
        /// Lays out the report for printing in six fixed columns: category, subcategory, criteria,
        /// result task, result and threshold. The grid gets one auto-height row per item in the
        /// collection view. Category and subcategory headers span their groups, and splitters draw
        /// the row and column lines.
        /// </summary>
        private Grid GenerateExportedReportGrid()
        {
            Grid grid = new System.Windows.Controls.Grid();
            String currentCategory = "";
            String currentSubCategory = "";

            // Fixed pixel widths of 100, 100, 190, 90, 120 and 90 give a 690-pixel-wide grid.
            grid.ColumnDefinitions.Add(MakeGridColumn(100));
            grid.ColumnDefinitions.Add(MakeGridColumn(100));
            grid.ColumnDefinitions.Add(MakeGridColumn(190));
            grid.ColumnDefinitions.Add(MakeGridColumn(90));
            grid.ColumnDefinitions.Add(MakeGridColumn(120));
            grid.ColumnDefinitions.Add(MakeGridColumn(90));


            // Rows come from the collection view rather than from the raw results, so the view's
            // current sort order decides the printed order.
            foreach (GASPReportItem item in vm.GASPResultsCollectionView.View)
            {
                RowDefinition rd = new RowDefinition();
                rd.Height = new GridLength(100, GridUnitType.Auto);
                grid.RowDefinitions.Add(rd);

            }

            int rowCount = 0;
            // The top border sits on row 0, aligned to the top, and covers all six columns because
            // both flags are true.
            BuildRowGridLines(grid, 0, true, true, true);
            foreach (GASPReportItem item in vm.GASPResultsCollectionView.View)
            {
                bool showCategorySplit = false;
                bool showSubCategorySplit = false;
                // A header is added whenever the category differs from the previous item's, so the
                // view must list each category's items consecutively for the header to appear once
                // per group.
                if (currentCategory != item.Category)
                {
                    TextBlock tb = new TextBlock(new Run(item.Category));
                    tb.RenderTransformOrigin = new Point(0.5, 0.5);
                    RotateTransform rt = new RotateTransform(-90);
                    tb.RenderTransform = rt;
                    tb.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    tb.TextAlignment = TextAlignment.Center;
                    // The span counts the results in vm.GASPResults that share this category. For
                    // example, three matching results make the rotated header cover the current
                    // row and the next two.
                    int span = vm.GASPResults.Where(s => s.Category == item.Category).Count();
                    grid.Children.Add(tb);
                    Grid.SetColumn(tb, 0);
                    Grid.SetRow(tb, rowCount);
                    Grid.SetRowSpan(tb, span);

                    currentCategory = item.Category;
                    showCategorySplit = true;
                }

                // Subcategory headers follow the same change rule in column 1. They are
                // top-aligned and not rotated.
                if (currentSubCategory != item.SubCategory)
                {
                    int subSpan =
                        vm.GASPResults.Where(s => s.SubCategory == item.SubCategory).Count();
                    currentSubCategory = item.SubCategory;
                    TextBlock tb = new TextBlock(new Run(item.SubCategory));
                    tb.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    tb.TextAlignment = TextAlignment.Center;
                    tb.Margin = new Thickness(3);
                    grid.Children.Add(tb);
                    Grid.SetColumn(tb, 1);
                    Grid.SetRow(tb, rowCount);
                    Grid.SetRowSpan(tb, subSpan);

                    showSubCategorySplit = true;
                }

                // Columns 2 through 5 are filled for every item, whether or not a header started
                // on this row.
                AddTextBlockToGrid(grid, rowCount, 2, item.Criteria);
                AddTextBlockToGrid(grid, rowCount, 3, item.ResultTaskString);
                AddTextBlockToGrid(grid, rowCount, 4, item.ResultString);
                AddTextBlockToGrid(grid, rowCount, 5, item.Threshold);

                // The line under this row reaches further left when a header started here: see
                // BuildRowGridLines.
                BuildRowGridLines(grid, rowCount, showCategorySplit, showSubCategorySplit);
                rowCount++;
            }
            // After the loop, rowCount equals the number of rows, so this last line is placed on
            // the index just past the final row.
            BuildRowGridLines(grid, rowCount, false, false);

            int colCount = 0;
            // Draws one left-aligned vertical line per column of the on-screen gridView. The extra
            // right-aligned line then closes the right edge.
            foreach (GridViewColumn column in this.gridView.Columns)
            {
                BuildGridColumnLine(grid, rowCount, colCount);
                colCount++;
            }
            BuildGridColumnLine(grid, rowCount, colCount, true);

            return grid;            
        }

        /// <summary>
        /// The vertical line spans rowCount rows from row 0. With no items the span is kept at 1,
        /// since the grid treats a span below 1 as invalid.
        /// </summary>
        private void BuildGridColumnLine(Grid grid, int rowCount, int count, bool rightAlign)
        {
            //just a draggable line
            GridSplitter splitter = new GridSplitter();
            splitter.Width = 2;
            splitter.HorizontalAlignment = rightAlign? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Left;
            splitter.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            Grid.SetColumn(splitter, count);
            Grid.SetRowSpan(splitter, Math.Max(1, rowCount));
            grid.Children.Add(splitter);
        }

        private void BuildGridColumnLine(Grid grid, int rowCount, int count)
        {
            BuildGridColumnLine(grid, rowCount, count, false);
        }

        /// <summary>
        /// Draws a horizontal splitter across the report columns. With six columns and neither flag
        /// set it starts at column 2 and spans 4. A new category only gives column 1 and span 5, a
        /// new subcategory only also gives column 1 and span 5, and both give column 0 and span 6.
        /// </summary>
        private void BuildRowGridLines(Grid grid, int rowCount, bool newCategory, bool newSubcategory, bool topAlign)
        {
            int columnSpan = grid.ColumnDefinitions.Count - 2; //defaults to skipping the category and subcategory columns.
            int column = 2;
            if (newCategory)
            {
                columnSpan += 1; //If we're showing the category name, stretch the line over 1 more column.
                column -= 1;     //And skip 1 less column to make way for the category title
            }
            if (newSubcategory)
            {
                columnSpan += 1; //If we're showing the subcategory name, stretch the line over 1 more column.
                column -= 1;     //And skip 1 less column to make way for the subcategory title
            }
            GridSplitter splitter = new GridSplitter();
            splitter.Height = 2;
            splitter.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            // Only the first border uses top alignment; every other line sits at the bottom edge
            // of its row.
            splitter.VerticalAlignment = topAlign? System.Windows.VerticalAlignment.Top : System.Windows.VerticalAlignment.Bottom;
            
            Grid.SetRow(splitter, rowCount);
            Grid.SetColumn(splitter, column);
            Grid.SetColumnSpan(splitter, columnSpan);
            grid.Children.Add(splitter);
        }

        private void BuildRowGridLines(Grid grid, int rowCount, bool newCategory, bool newSubcategory)
        {
            BuildRowGridLines(grid, rowCount, newCategory, newSubcategory, false);            
        }

        /// <summary>
        /// Places a wrapping, left-aligned text cell with a 3-pixel margin at the given row and
        /// column.
        /// </summary>
        private void AddTextBlockToGrid(Grid grid, int row, int col, string text)
        {
            TextBlock tb = new TextBlock(new Run(text));
            tb.TextAlignment = TextAlignment.Left;
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Margin = new Thickness(3);
            grid.Children.Add(tb);
            Grid.SetColumn(tb, col);
            Grid.SetRow(tb, row);
        }

        /// <summary>
        /// Builds a grid column with an absolute pixel width, so the printed layout does not depend
        /// on the available space.
        /// </summary>
        private ColumnDefinition MakeGridColumn(int width)
        {
            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = new GridLength(width, GridUnitType.Pixel);
            return cd;
        }

        private System.Windows.Documents.TableColumn MakeColumn(int width)
        {
            System.Windows.Documents.TableColumn tc = new System.Windows.Documents.TableColumn();
            tc.Width = new GridLength(width, GridUnitType.Pixel);
            return tc;
        }

        private void buttonCopy_Click(object sender, RoutedEventArgs e)
        {
            ShowPrototypePopupInfo("The report results would be copied to the clipboard.", sender as UIElement);
        }

        private void buttonShowColumns_Click(object sender, RoutedEventArgs e)
        {
            GASPColumns gc = new GASPColumns();
            gc.ShowDialog();
        }

        private void ButtonChangeJustifiedTasks_Click(object sender, RoutedEventArgs e)
        {
            JustifiedTasks jt = new JustifiedTasks();
            jt.ShowDialog();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            popupAdditionalInformation.Placement = PlacementMode.Relative;
            popupAdditionalInformation.PlacementTarget = sender as UIElement;
            popupAdditionalInformation.IsOpen = true;
            popupAdditionalInformation.StaysOpen = false;
            popupAdditionalInformation.IsEnabled = true;
            textBoxAdditionalInformation.Text = "More information about this subcategory would appear in this box when this is clicked.  Example text. Schedules represent authorized discrete effort for the entire contract, with essential subcontracted or other external work or milestones integrated yet distinguishable from internal work.";
            popupAdditionalInformation.IsOpen = true;

        }

        private void buttonPopupAdditionalInfoClose_Click(object sender, RoutedEventArgs e)
        {
            popupAdditionalInformation.IsOpen = false;
        }

        private void comboBoxFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while the XAML is still loading, before
            // comboBoxFilterByCriteria exists, so the handler returns early until it does.
            if (comboBoxFilterByCriteria == null)
            {
                return;
            }
            // The second drop-down is shown for any choice except the "(no filter)" item, compared
            // by its content text.
            ComboBoxItem item = comboBoxFilterBy.SelectedValue as ComboBoxItem;
            if(item.Content.ToString() != "(no filter)")
            {
                comboBoxFilterByCriteria.Visibility = Visibility.Visible;
            }
            else
            {
                comboBoxFilterByCriteria.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The popup appears only while the criteria drop-down is visible, so selection changes
        /// made while it is hidden show nothing.
        /// </summary>
        private void comboBoxFilterByCriteria_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBoxFilterByCriteria.Visibility == Visibility.Visible)
            {
                ShowPrototypePopupInfo("The report results would reflect your filter here.  To undo the filter, select the (no filter) option from the first drop down.  Each item in the report settings screen would have to have a value defined for this to work properly.", sender as UIElement);
            }
        }

        private void buttonPopupPrototypeClose_Click(object sender, RoutedEventArgs e)
        {
            popupPrototypeMessage.IsOpen = false;
        }

        /// <summary>
        /// Anchors the message popup to the given element and fills its text box. Because StaysOpen
        /// is false, the popup closes when the user clicks outside it.
        /// </summary>
        private void ShowPrototypePopupInfo(string text, UIElement placementTarget)
        {
            popupPrototypeMessage.Placement = PlacementMode.Relative;
            popupPrototypeMessage.PlacementTarget = placementTarget;
            popupPrototypeMessage.IsOpen = true;
            popupPrototypeMessage.StaysOpen = false;
            popupPrototypeMessage.IsEnabled = true;
            textBoxPrototypeInformation.Text = text;
            popupPrototypeMessage.IsOpen = true;
        }

        private void buttonExportToExcel_Click(object sender, RoutedEventArgs e)
        {
            ShowPrototypePopupInfo("The report results would be exported to Excel.", sender as UIElement);
        }

        private void buttonExportToPowerPoint_Click(object sender, RoutedEventArgs e)
        {
            ShowPrototypePopupInfo("The report results would be exported to PowerPoint.", sender as UIElement);
        }

        private void buttonExportToWord_Click(object sender, RoutedEventArgs e)
        {
            ShowPrototypePopupInfo("The report results would be exported to Word.", sender as UIElement);
        }

        private void buttonExportToHTML_Click(object sender, RoutedEventArgs e)
        {
            ShowPrototypePopupInfo("The report results would be exported to HTML.", sender as UIElement);
        }

        private void PrototypeHeader_Click(object sender, RoutedEventArgs e)
        {
        }

        private void buttonHelp_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Reacts only when the left button is down. The popup is always anchored to buttonAdd, not
        /// to the clicked text.
        /// </summary>
        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                ShowPrototypePopupInfo("The criteria for this report are defined in the report settings.  Official GASP report items cannot be permanently removed, but hidden using the arrows on the far right.", buttonAdd);
            }
        }


        private void buttonTrainingMode_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            vm.TrainingMode = !vm.TrainingMode;
        }

        /// <summary>
        /// Initializes the view model first, then starts training at the Intro step with its title
        /// and text.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            vm.InitializeViewModel();
            vm.TrainingMode = true;
            vm.TrainerContent = "Please give us 2 minutes to acquaint you with the major features of the report so that you can become productive quickly.  Click the Continue button to move on to the next tip.";
            vm.TrainerTitle = "GASP Report";
            vm.CurrentTrainingStep = GASPTrainingSteps.Intro;
            // The training state is set before this request, so the update sees the Intro step.
            vm.RequestViewUpdate();
        }

        private void ButtonToggleJustifiedTasks_Click(object sender, RoutedEventArgs e)
        {

        }

        private void buttonAddSPA_Click(object sender, RoutedEventArgs e)
        {
            SPACriteriaSelect scs = new SPACriteriaSelect();
            // Setting Owner to the containing window keeps the modal dialog above that window.
            scs.Owner = Window.GetWindow(this);
            if (scs.ShowDialog() == true)
            {

            }
        }

        private void ColorGauge_ColorGaugeChangeThreshold(ColorGaugeChangeThresholdEventArgs e)
        {
            ChangeThresholds ct = new ChangeThresholds();
            ct.Owner = Window.GetWindow(this);
            if (ct.ShowDialog() == true)
            {

            }
        }
    }
}
