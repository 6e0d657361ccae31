/*
 * Runs a 14-point schedule assessment for a project picked from a recent-projects list and shows
 * the result as an HTML report in an embedded browser. The level-of-effort mapping, planning
 * period and CPLI choices are saved per project name to an XML file on every change, and restored
 * when that project is picked again. Analyze gathers these choices into a DCMASettings object and
 * passes it to a background worker, which runs DCMAToolNew.Calculate. The completion handler then
 * builds the report from the tool's counts, scores and task dictionaries. Links in the report
 * carry a metric code, which the navigation handler turns into a task filter in the project's task
 * provider.
 */
namespace SPA.Tools
{
    #region Usings

    #region .NET Namespaces

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;

    #endregion

    #region Custom Locals
    using Objects;
    using Interfaces;
    using SPACommon.Objects;
    using SPACommon.Interfaces;
    using SPACommon.BGEFramework;
    using SPAInternal.Modeling;
    using SPAInternal.Objects;
    using SPAInternal.Windows;
    using SPACommon;
    using SPACommon.Builders;
    using SPA.Tools.dcma;
    using SPAInternal;

    #endregion

    #endregion

    /// <summary>
    /// Interaction logic for DCMA14ptAssessment.xaml
    /// </summary>
    public partial class DCMA14ptAssessment : Window
    {
        /// <summary>
        /// File name of the per-project settings store. The loader looks for it first under
        /// Globals.AppDataFolder and then under Globals.FullAppDataFolder. The saver writes it only
        /// under Globals.FullAppDataFolder, so a copy in the first folder takes precedence on the
        /// next load.
        /// </summary>
        private const string CONFIG_FILENAME = "Config_DCMA.xml";
        // Contains the MRU for DCMA14pt projects and their analysis settings
        // This collection is stored into the XML config file above.
        readonly Dictionary<string, DCMASettings> ProjectSettingsHistory =
            new Dictionary<string, DCMASettings>();
        /// <summary>
        /// Daily log in appDataFolder, created in Window_Loaded. Only the report navigation handler
        /// writes to it; every other part of the window logs through Globals.Log, so navigation
        /// traces end up in a separate file.
        /// </summary>
        private SPLog log;

        #region Private Members

        /// <summary>
        /// Assigned on the worker thread by backgroundWorker_DoWork for each run. It is then read
        /// by the completion handler, DisplayResults and the navigation handler, so report links
        /// always act on the results of the most recent run.
        /// </summary>
        private SPA.Tools.dcma.DCMAToolNew dcmaTool;

        /// <summary>
        /// Folder passed in by the caller. The report file, the copied images, the daily log, the
        /// CPLI help PDF and the criteria library path are all resolved against it.
        /// </summary>
        private string appDataFolder;
        private string appName;
        /// <summary>
        /// Id of the task provider whose filter and custom field lists are currently loaded in the
        /// LOE combo boxes. It starts empty, so the first selected project always triggers a load.
        /// The navigation handler also uses it to find the provider that applies a filter.
        /// </summary>
        private string lastProviderId = "";
        /// <summary>
        /// A new instance is created for every Analyze press. The progress and cancel handlers
        /// check its IsBusy and CancellationPending flags, so those handlers must not run before
        /// the first analysis has created it.
        /// </summary>
        private BackgroundWorkerEx backgroundWorker;
        /// <summary>
        /// Set when the user presses Cancel and reset at the start of each Analyze. While it is
        /// true, TaskExtractionUpdate stops reporting and the progress handler ignores updates, so
        /// the status label keeps the state it had when Cancel was pressed.
        /// </summary>
        private bool cancelling;
        /// <summary>
        /// Cleared at the start of DisplayResults and set by FormatScore whenever a score fails
        /// IsANumber. The report adds its overflow explanation only when this ends up true after
        /// every score has been formatted.
        /// </summary>
        private bool hadOverflowScore;

        /// <summary>
        /// Fixed at construction. It decides whether the report shows the Justified column, the
        /// justification marker images and the justification links. It is also copied into
        /// GlobalJustificationFlagOn of each numbered criterion before a run.
        /// </summary>
        private readonly bool isJustificationEnabled;
        /// <summary>
        /// Criteria keyed by their DCMA14PtNumber, rebuilt on every Analyze press. It stays empty
        /// unless Globals.IsProVersion is true. The report looks up keys 1 to 11, 13, 14 and 99
        /// when it builds Justified cells and justified task tables.
        /// </summary>
        private Dictionary<int, Criteria> criteriaByNumber;

        /// <summary>
        /// Raised while saved settings are loaded or pushed back into the controls. Setting
        /// IsChecked or SelectedIndex from code fires Checked and SelectionChanged handlers, and
        /// without this guard they would write the half-restored control state back into the
        /// history and the settings file.
        /// </summary>
        private bool preventSettingsHistoryUpdates;

        #endregion

        #region Window Overrides

        /// <summary>
        /// Stores the caller's folder and justification switch before InitializeComponent builds
        /// the controls. Making the application's main window the Owner keeps this window above it
        /// and minimizes it together with it, as WPF does for owned windows.
        /// </summary>
        public DCMA14ptAssessment(string appDataFolder, string appName, bool isJustificationEnabled)
        {
            this.appDataFolder = appDataFolder;
            this.appName = appName;
            Owner = Application.Current.MainWindow;
            this.isJustificationEnabled = isJustificationEnabled;

            InitializeComponent();
        }

        /// <summary>
        /// Runs once the window is shown. It first restores the window geometry and the saved
        /// per-project settings, then fills the recent-projects list and wires its selection event.
        /// Finally it builds the LOE controls for the project that is selected. Print and Copy stay
        /// disabled until DisplayResults has produced a report.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadWindowSettings();
            LoadProjectSettingsHistory();
            log = new SPLog(appDataFolder, "14pt.log", LogType.Daily);

            buttonPrint.IsEnabled = false;
            buttonCopyToClipboard.IsEnabled = false;
            // Not Identified is the default LOE mapping. The saved settings of a project replace
            // it once that project is selected.
            radioButtonLOENotIdentified.IsChecked = true;

            // On first run the settings may hold no history. An empty list keeps LoadMRU from
            // receiving a null source.
            if (Properties.Settings.Default.DCMAHistory == null)
            {
                Properties.Settings.Default.DCMAHistory = new ProjectHistoryList();
            }
            // The handler is attached only after LoadMRU. A selection change raised while the list
            // is filled therefore runs neither BuildLOEFields nor the settings restore.
            projectHistoryControl.LoadMRU(Properties.Settings.Default.DCMAHistory.HistoryItems);
            projectHistoryControl.SelectedItemChanged += projectHistoryControl_SelectedItemChanged;
            // These global defaults are shown until a project with saved settings is selected,
            // which then overrides both check boxes.
            checkBoxAutoCalculateCPLI.IsChecked = Properties.Settings.Default.DCMAAutoCalcCPLI;
            checkboxIgnoreConstraints.IsChecked = Properties.Settings.Default.IgnoreConstraints;
            // Called directly because the selection handler was not attached during LoadMRU. It
            // sets the enabled state of the LOE radio buttons and fills the lists for whatever
            // project is selected at startup.
            BuildLOEFields();

            Activate();
        }

        /// <summary>
        /// Order matters here. BuildLOEFields fills the LOE combo boxes for the new project's
        /// provider before RetrieveProjectSettingsHistory searches those lists by field name to
        /// restore the saved choice. Reversing the calls would look up field names in the previous
        /// provider's lists.
        /// </summary>
        private void projectHistoryControl_SelectedItemChanged(
            object sender, EventArgs e)
        {
            // Analyze is possible only with a project selected, because buttonAnalyze_Click reads
            // SelectedProject without checking it for null.
            buttonAnalyze.IsEnabled = projectHistoryControl.SelectedProject != null;

            // auto build the LOE field selection dropdowns based on the selected
            // project's task provider
            BuildLOEFields();

            // Retreieve the saved history of analysis settings for this project
            RetrieveProjectSettingsHistory();
        }

        /// <summary>
        /// Enables the LOE radio buttons only when a project is selected. It reloads the filter and
        /// custom field lists only when the selected project's provider id differs from
        /// lastProviderId. For example, selecting two projects of the same provider one after the
        /// other loads the lists once, and the second selection keeps them.
        /// </summary>
        private void BuildLOEFields()
        {
            // Refreshes the enabled state of the combo boxes first, so it matches the checked LOE
            // option even when the lists below are not reloaded.
            UpdateControls();

            bool isProjectSelected = projectHistoryControl.SelectedProject != null;

            // auto build the LOE field selection dropdowns based on the selected
            // project's task provider
            radioButtonLOECustomFlag.IsEnabled = isProjectSelected;
            radioButtonLOENotIdentified.IsEnabled = isProjectSelected;
            radioButtonLOECustomTextField.IsEnabled = isProjectSelected;

            // The comparison uses the selected project's provider id, and the cache is then set
            // from the Id of the provider object that this lookup returns.
            if (isProjectSelected && lastProviderId != projectHistoryControl.SelectedProject.TaskProviderId)
            {
                ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(projectHistoryControl.SelectedProject.TaskProviderId);
                lastProviderId = taskProvider.Id;

                // don't allow filtration based the entire open file concept
                if (taskProvider.CanRunFilter)
                {
                    // Providers that can filter supply named filters, read from the first project
                    // file of the selected set; First throws if the set has no files. The wait
                    // dialog stays up while GetFilterList runs on the UI thread and is closed as
                    // soon as it returns.
                    WaitDialog wait = new WaitDialog(this);
                    wait.WaitText = "Loading filters.  Please wait ...";
                    wait.Show();

                    comboBoxLOEFilterName.ItemsSource = taskProvider.GetFilterList(projectHistoryControl.SelectedProject.ToProjectSetItem().ProjectFiles.First().CreateProjectItemData());
                    wait.Close();
                }
                else
                {
                    // Without filter support the Filter option and its list are disabled and
                    // emptied, so no filter name from a previous provider can be chosen or saved.
                    radioButtonLOEFilter.IsEnabled = false;
                    comboBoxLOEFilterName.ItemsSource = null;
                    comboBoxLOEFilterName.IsEnabled = false;
                }

                // The text-field mapping offers only the provider's custom fields of DurationField
                // input type, and the flag mapping only the Boolean ones. Both lists are filled
                // whether or not the provider can filter.
                comboBoxLOETextFieldName.ItemsSource = taskProvider.GetCustomFields().Where(p => p.InputType == CriteriaInputType.DurationField);
                comboBoxLOEFlagField.ItemsSource = taskProvider.GetCustomFields().Where(p => p.InputType == CriteriaInputType.Boolean);
            }
        }

        /// <summary>
        /// Enables at most one of the three LOE combo boxes: the one that belongs to the checked
        /// LOE radio button. Not Identified disables all three. The checks run in order, so the
        /// first checked button in this sequence decides. If none is checked, the combo boxes keep
        /// their current state.
        /// </summary>
        private void UpdateControls()
        {
            if ((bool)radioButtonLOENotIdentified.IsChecked)
            {
                comboBoxLOEFlagField.IsEnabled = false;
                comboBoxLOETextFieldName.IsEnabled = false;
                comboBoxLOEFilterName.IsEnabled = false;
            }
            else if ((bool)radioButtonLOECustomFlag.IsChecked)
            {
                comboBoxLOEFlagField.IsEnabled = true;
                comboBoxLOETextFieldName.IsEnabled = false;
                comboBoxLOEFilterName.IsEnabled = false;
            }
            else if ((bool)radioButtonLOECustomTextField.IsChecked)
            {
                comboBoxLOEFlagField.IsEnabled = false;
                comboBoxLOETextFieldName.IsEnabled = true;
                comboBoxLOEFilterName.IsEnabled = false;
            }
            else if ((bool)radioButtonLOEFilter.IsChecked)
            {
                comboBoxLOEFlagField.IsEnabled = false;
                comboBoxLOETextFieldName.IsEnabled = false;
                comboBoxLOEFilterName.IsEnabled = true;
            }
        }

        /// <summary>
        /// Checks the criteria library (Pro version only), copies every UI choice into a
        /// DCMASettings object, turns the Analyze button into Cancel and starts the worker. Each
        /// early return leaves the button as Analyze and starts no worker. The finally block
        /// restores the arrow cursor on every path, including just after RunWorkerAsync returns
        /// while the work continues in the background.
        /// </summary>
        private void buttonAnalyze_Click(object sender, RoutedEventArgs e)
        {
            // A new run starts with no cancellation pending and with an empty, enabled progress
            // bar, so progress reports are accepted again.
            cancelling = false;
            animatedProgressBar1.IsEnabled = true;
            animatedProgressBar1.Value = 0;

            try
            {
                Cursor = Cursors.Wait;

                MappingRelationship relationship = GetRelationshipMapping();
                // Value that marks a task as LOE under the text-field mapping. It is read here
                // whichever mapping is chosen.
                string lowLoeValue = textBoxLOETextFieldValue.Text;
                CriteriaFieldDefinition setting = null;
                string filterName = "";

                // The filter name is taken whenever the filter list has a selection, even when
                // another LOE mapping is active. Only the field definition below depends on the
                // chosen mapping.
                if (comboBoxLOEFilterName.SelectedItem != null)
                {
                    filterName = comboBoxLOEFilterName.SelectedItem.ToString();
                }
                // A field definition is passed only for the flag and text-field mappings; for Not
                // Identified and Filter it stays null. The as-cast also yields null when nothing
                // is selected in the combo box.
                if ((bool)radioButtonLOECustomTextField.IsChecked)
                {
                    setting = comboBoxLOETextFieldName.SelectedItem as CriteriaFieldDefinition;
                }
                if ((bool)radioButtonLOECustomFlag.IsChecked)
                {
                    setting = comboBoxLOEFlagField.SelectedItem as CriteriaFieldDefinition;
                }
                // Defaults are no detail planning period and an end date of DateTime.MaxValue. The
                // six-month option sets only the period. The date range sets the period and takes
                // the picker value, and an empty picker falls back to DateTime.MaxValue.
                DetailPlanningPeriod period = DetailPlanningPeriod.NoPlanningPeriod;
                DateTime dt = DateTime.MaxValue;

                // Comparing with true treats an indeterminate (null) check box as unchecked.
                bool autoCalculateCPLI = checkBoxAutoCalculateCPLI.IsChecked == true;
                bool ignoreConstraints = checkboxIgnoreConstraints.IsChecked == true;

                if ((bool)radioButtonDDP.IsChecked)
                {
                    period = DetailPlanningPeriod.SixMonthsFromStatus;
                }
                if ((bool)radioButtonDateRange.IsChecked)
                {
                    period = DetailPlanningPeriod.CustomDateRange;
                    dt = dateTimePickerDPPTo.Value ?? DateTime.MaxValue;
                }

                // Build a dictionary of DCMA criteria
                criteriaByNumber = new Dictionary<int, Criteria>();
                // Only the Pro version loads criteria. Each criterion with a DCMA14PtNumber above
                // -1 is keyed by that number. A duplicate number stops the run with an error, and
                // so does a library with fewer than 15 numbered criteria. Fifteen is the number of
                // keys the report looks up: 1 to 11, 13, 14 and 99.
                if (Globals.IsProVersion)
                {
                    var criteriaList = new List<Criteria>();
                    var cfm = new CriteriaFileManager();
                    var libraryPath = Path.Combine(appDataFolder, Globals.CriteriaLibraryPath);
                    // Open receives criteriaList by ref, and the loop below reads the criteria it
                    // holds afterwards. The library path is Globals.CriteriaLibraryPath combined
                    // with appDataFolder.
                    cfm.Open(ref criteriaList, libraryPath, true);
                    foreach (var criteria in criteriaList)
                    {
                        if (criteria.DCMA14PtNumber > -1)
                        {
                            if (criteriaByNumber.ContainsKey(criteria.DCMA14PtNumber))
                            {
                                // The run stops at the first repeated number, so criteriaByNumber
                                // keeps only the criteria that were read before it.
                                labelStatusUpdate.Content = "ERROR: CRITERIA WITH IDENTICAL DCMA14PtNumers";
                                return;
                            }
                            criteriaByNumber.Add(criteria.DCMA14PtNumber, criteria);
                            // Each numbered criterion learns whether justification is enabled in
                            // this window before it goes into the calculation settings.
                            criteria.GlobalJustificationFlagOn = isJustificationEnabled;
                        }
                    }
                    // For example, a library with numbers 1 to 14 and 99 has 15 keys and passes
                    // this check. The same library without 99 has 14 keys and stops here.
                    if (criteriaByNumber.Count < 15)
                    {
                        labelStatusUpdate.Content = "ERROR: NOT ALL CRITERIA LOADED";
                        return;
                    }
                }

                labelStatusUpdate.Content = "Reading project information (this may take a few minutes) ...";

                // The abstracter reports each extracted task through TaskExtractionEvent.
                // TaskExtractionUpdate forwards that status text as worker progress, so the status
                // label shows how far project reading has got.
                TaskAbstracter taskAbstracter = new TaskAbstracter();
                taskAbstracter.TaskExtractionEvent += TaskExtractionUpdate;

                // A fresh worker is wired to this window's DoWork, ProgressChanged and
                // RunWorkerCompleted handlers for each run. WorkerReportsProgress must be set
                // because BackgroundWorker.ReportProgress throws without it, and the cancel path
                // relies on cancellation support.
                backgroundWorker = new BackgroundWorkerEx();
                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.WorkerSupportsCancellation = true;
                backgroundWorker.DoWork +=
                    backgroundWorker_DoWork;
                backgroundWorker.RunWorkerCompleted +=
                    backgroundWorker_RunWorkerCompleted;
                backgroundWorker.ProgressChanged +=
                    backgroundWorker_ProgressChanged;

                // Everything the calculation needs travels in this object, so DoWork receives it
                // through e.Argument instead of reading controls. ProjectItem comes from
                // ToProjectSetItem and is checked for null just below.
                var dcmaSettings = new DCMASettings
                {
                    ProjectItem = projectHistoryControl.SelectedProject.ToProjectSetItem(),
                    ApplicationFolder = appDataFolder,
                    LOEMappingRelationship = relationship,
                    LOEFieldDefinition = setting,
                    LOEFieldValue = lowLoeValue,
                    LOEFilterName = filterName,
                    PlanningPeriod = period,
                    DetailPeriodEndDate = dt,
                    AutoCalculateCPLI = autoCalculateCPLI,
                    IgnoreConstraints = ignoreConstraints,
                    TaskAbstracter = taskAbstracter,
                    Criteria = criteriaByNumber
                };

                // The opening log line is written before the project check, so a failed conversion
                // still leaves this line in the daily log.
                Globals.Log.WriteLogLine(LogType.Daily, "Beginning 14 pt assessment with the following project settings:");
                // A project that fails to convert stops the run with an error, before the button
                // becomes Cancel and before the worker starts.
                if (dcmaSettings.ProjectItem == null)
                {
                    labelStatusUpdate.Content = "ERROR: UNABLE TO LOAD SPECIFIED PROJECT";
                    return;
                }
                Globals.Log.WriteLogLine(LogType.Daily, "Name: " + dcmaSettings.ProjectItem.Name);
                Globals.Log.WriteLogLine(LogType.Daily, "Description: " + dcmaSettings.ProjectItem.Description);
                Globals.Log.WriteLogLine(LogType.Daily, "Set Type: " + dcmaSettings.ProjectItem.SetType);
                Globals.Log.WriteLogLine(LogType.Daily, "Task Provider ID: " + dcmaSettings.ProjectItem.TaskProviderId);

                // While a run is active the same button acts as Cancel, and
                // backgroundWorker_RunWorkerCompleted swaps the handlers back. Removing the
                // Analyze handler before adding the Cancel handler keeps exactly one handler
                // attached, so a second press cannot start a parallel run.
                buttonAnalyze.Click -= buttonAnalyze_Click;
                buttonAnalyze.Click += buttonAnalyzeCancel_Click;
                buttonAnalyze.Content = "Cancel";
                labelStatusUpdate.Content = "";

                // Returns at once. The calculation runs on a worker thread with dcmaSettings as
                // e.Argument.
                backgroundWorker.RunWorkerAsync(dcmaSettings);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Forwards each extracted task's status text as a progress report with percentage 0. The
        /// progress handler shows that text in the status label without moving the bar. Nothing is
        /// reported once a cancellation is pending or has been requested.
        /// </summary>
        private void TaskExtractionUpdate(object sender, TaskExtractionArgs e)
        {
            if (e.TaskExtracted && !backgroundWorker.CancellationPending && !cancelling)
            {
                backgroundWorker.ReportProgress(0, e.StatusText);
            }
        }

        /// <summary>
        /// Maps the checked LOE radio button to a MappingRelationship. The checks run in sequence,
        /// and a later match overwrites an earlier one. With no button checked the result is
        /// NotIdentified. UpdateProjectSettingsHistory uses the same method, so the saved mapping
        /// matches the one sent to the calculation.
        /// </summary>
        private MappingRelationship GetRelationshipMapping()
        {
            MappingRelationship relationship = MappingRelationship.NotIdentified;

            if ((bool)radioButtonLOENotIdentified.IsChecked)
            {
                relationship = MappingRelationship.NotIdentified;
            }
            if ((bool)radioButtonLOEFilter.IsChecked)
            {
                relationship = MappingRelationship.Filter;
            }
            if ((bool)radioButtonLOECustomFlag.IsChecked)
            {
                relationship = MappingRelationship.StandardBoolean;
            }
            if ((bool)radioButtonLOECustomTextField.IsChecked)
            {
                relationship = MappingRelationship.StandardDuration;
            }
            return relationship;
        }

        /// <summary>
        /// Attached to the Analyze button only while a run is active. The guards let only the first
        /// press act, and only while the worker is busy. cancelling is set before StopImmediately,
        /// so progress reports that arrive afterwards are dropped.
        /// </summary>
        private void buttonAnalyzeCancel_Click(object sender, RoutedEventArgs e)
        {
            if (backgroundWorker.IsBusy && !backgroundWorker.CancellationPending && !cancelling)
            {
                cancelling = true;
                backgroundWorker.StopImmediately();
            }
        }

        /// <summary>
        /// Ignores reports once a cancel is under way or the worker has finished. A percentage of
        /// 0, as sent by TaskExtractionUpdate, leaves the bar unchanged. Any user state is both
        /// written to the log at Info level and shown in the status label.
        /// </summary>
        private void backgroundWorker_ProgressChanged(
            object sender, ProgressChangedEventArgs e)
        {
            if (!backgroundWorker.CancellationPending && !cancelling && backgroundWorker.IsBusy)
            {
                // update the completed count
                if (e.ProgressPercentage > 0)
                {
                    animatedProgressBar1.Value = e.ProgressPercentage;
                }
                // report status
                if (e.UserState != null)
                {
                    Globals.Log.WriteLogLine(LogType.Info, e.UserState.ToString());
                    labelStatusUpdate.Content = e.UserState;
                }
            }
        }

        /// <summary>
        /// Decides what to show after a run. An error recorded by the tool (LastError) takes
        /// precedence over an exception from DoWork and over cancellation. Each error or cancel
        /// case clears the browser, and only a successful, uncancelled run builds the report. After
        /// the try/finally, the button becomes Analyze again and the progress bar is set to 100 and
        /// disabled.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Cursor = Cursors.Wait;

                // dcmaTool is the instance that DoWork created for this run, so LastError
                // describes this run only.
                if (!string.IsNullOrEmpty(dcmaTool.LastError))
                {
                    labelStatusUpdate.Content = "ERROR: " + dcmaTool.LastError;
                    Globals.Log.WriteLogLine(LogType.Error, dcmaTool.LastError);

                    // Used for updating results visually.
                    WebBrowserResults.Navigate((Uri) null);
                }
                else
                {
                    Globals.Log.WriteLogLine(LogType.Info, "Analysis Completed");
                    // With no tool error, an exception that escaped DoWork is reported only when
                    // the run was not cancelled. A cancelled run is reported as cancelled even if
                    // it also carries an error.
                    if (!e.Cancelled && e.Error != null)
                    {
                        labelStatusUpdate.Content = "ERROR: " + e.Error.Message;
                        Globals.Log.WriteLogLine(LogType.Error, e.Error.Message);

                        // Used for updating results visually.
                        WebBrowserResults.Navigate((Uri)null);
                    }
                    else if (!e.Cancelled)
                    {
                        labelStatusUpdate.Content = "Analysis Completed.";

                        // e.Result is the value DoWork stored from Calculate. Convert.ToBoolean
                        // turns it into the haveData flag that decides whether DisplayResults
                        // writes the score sections; a null result converts to false.
                        bool haveData = Convert.ToBoolean(e.Result);
                        DisplayResults(haveData);
                    }
                    else
                    {
                        labelStatusUpdate.Content = "Analysis Cancelled.";

                        // Used for updating results visually.
                        WebBrowserResults.Navigate((Uri)null);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }

            // Restores the Analyze behaviour that buttonAnalyze_Click swapped out. It runs after
            // the try/finally, so it follows each of the result branches above.
            buttonAnalyze.Click += buttonAnalyze_Click;
            buttonAnalyze.Click -= buttonAnalyzeCancel_Click;
            buttonAnalyze.Content = "Analyze";
            // The bar is filled to 100 whether the run succeeded, failed or was cancelled, and is
            // then disabled until the next Analyze.
            animatedProgressBar1.Value = 100;
            animatedProgressBar1.IsEnabled = false;
        }

        /// <summary>
        /// Runs on the worker thread. The tool instance is stored in the field before Calculate
        /// runs, so the UI-thread handlers can read its results once the run completes. Calculate
        /// receives the worker itself along with the settings.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DCMASettings settings = e.Argument as DCMASettings;

            if (settings.AutoCalculateCPLI)
            {
                settings.AutoCalculateCPLI = false;
            }

            dcmaTool = new DCMAToolNew();
            // The return value of Calculate becomes e.Result, which the completion handler
            // converts to the haveData flag.
            e.Result = dcmaTool.Calculate(settings, backgroundWorker);
        }

        #endregion

        #region DrawResults

        /// <summary>
        /// Adds the Justified cell of a summary row, but only when justification is enabled and the
        /// Pro version runs. Criteria that allow justification show a count. A count above zero
        /// links to a data URI made of linkPrefix plus j, which the navigation handler turns into a
        /// filter. Criteria that do not allow justification show Off. For example, prefix 5 and
        /// count 3 give a link to code 5j reading "3 tasks".
        /// </summary>
        private void addJustifiedColumnMarkup(StringBuilder sb, int criteriaNumber, int count, string linkPrefix)
        {
            if (isJustificationEnabled && Globals.IsProVersion)
            {
                sb.AppendLine("<td>");
                if (criteriaByNumber[criteriaNumber].AllowsJustification)
                {
                    // A zero count is plain text, because filtering on an empty list would do
                    // nothing useful.
                    if (count > 0)
                    {
                        sb.AppendLine("<a href=\"data:text/html;charset=utf-8," + linkPrefix + "j\">");
                        sb.Append(count);
                        sb.AppendLine(" task" + (count == 1 ? "" : "s") + "</a></td>");
                    }
                    else
                    {
                        sb.AppendLine("0 tasks");
                    }
                }
                else
                {
                    sb.AppendLine("Off");
                }
                sb.AppendLine("</td>");
            }
        }

        /// <summary>
        /// Adds the "Justified: N Tasks" text of a detail section. It links to the in-page anchor
        /// made of anchorName plus Justified, which the Flagged Tasks tables define. For non-XML
        /// projects it also adds a Filter in Project link to code linkPrefix plus j. Nothing is
        /// written for a zero count. For example, count 1, anchor hcTasks and prefix 5 give
        /// "#hcTasksJustified" reading "1 Task" and a filter link for 5j.
        /// </summary>
        private void addJustificationLinks(StringBuilder sb, int count, string anchorName,
            bool isUNCEFACT, string linkPrefix, bool addSpaces=true)
        {
            if (count > 0)
            {
                // Callers pass false when a line break has just been written, so no leading spaces
                // are needed.
                if (addSpaces)
                {
                    sb.AppendLine("&nbsp;&nbsp;&nbsp;");
                }
                sb.Append("Justified: <a href=\"#" + anchorName + "Justified\">" + count);
                sb.AppendLine(" Task" + (count == 1 ? "" : "s") + "</a>");

                if (!isUNCEFACT)
                {
                    sb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8," +
                                  linkPrefix + "j\">Filter in Project</a>");
                }
            }
        }

        /// <summary>
        /// Builds the whole report as one HTML string and writes it to 14ptAssessment.html in
        /// appDataFolder. It copies the images the report references next to that file and points
        /// the browser at it. The score sections and flagged task tables are written only when
        /// haveData is true and the tool counted at least one total task. Otherwise the page holds
        /// the heading, report details, messages, a zero-task note when the count is 0, and the
        /// calculation note.
        /// </summary>
        private void DisplayResults(Boolean haveData)
        {
            // Returns without touching the browser or the buttons when no run has created a tool.
            if (dcmaTool == null)
            {
                Globals.Log.WriteLogLine(LogType.Info, "dcmalTool == null.");
                return;
            }

            Globals.Log.WriteLogLine(LogType.Info, "Total tasks: " + dcmaTool.TotalTaskCount);
            // Cleared before any FormatScore call, so the overflow explanation at the end reflects
            // only this report.
            hadOverflowScore = false;

            string folder = appDataFolder;
            StringBuilder sb = new StringBuilder();
            string reportCreationTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();

            sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sb.AppendLine("<title>Belrovel Project Analyzer - 14 Point Assessment</title>");
            // printPage and copy_to_clipboard are the functions that the Print and Copy buttons
            // call by name through InvokeScript. Renaming them here requires renaming them in
            // buttonPrint_Click and buttonCopyToClipboard_Click.
            sb.AppendLine("<script type=\"text/javascript\"> ");
            sb.AppendLine("function printPage() { window.print(); } ");
            sb.AppendLine("function copy_to_clipboard() ");
            sb.AppendLine("{ ");
            sb.AppendLine("document.execCommand(\"SelectAll\") ");
            sb.AppendLine("document.execCommand(\"Copy\") ");
            sb.AppendLine("document.execCommand(\"Unselect\") ");
            sb.AppendLine("} ");
            sb.AppendLine("</script> ");
            sb.AppendLine("<style type=\"text/css\"> ");
            sb.AppendLine("<!-- ");
            sb.AppendLine(
                "body  {font-size: 80%; font-family: \"Lucida Sans Unicode\", \"Lucida Grande\", Sans-Serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000;line-height: 1.6em;}");
            sb.AppendLine("h1 { font-size: 18px; margin: 0; padding: 10px 0; }");
            sb.AppendLine("h2 { font-size: 14px; margin: 0; padding: 10px 0; }");
            sb.AppendLine(
                ".twoColElsLtHdr #container { width: 60em; background: #FFFFFF; margin: 0 auto; border: 1px solid #000000; text-align: left;}");
            sb.AppendLine(".twoColElsLtHdr #mainContent {margin: 0 1.5em 0 1.5em; }");
            sb.AppendLine(".twoColElsLtHdr #chartarea {margin: 0.5em 0.5em 0.5em 0.5em; }");
            sb.AppendLine(".twoColElsLtHdr #footer { padding: 0 10px; background:#DDDDDD;} ");
            sb.AppendLine(".twoColElsLtHdr #footer p {	margin: 0; padding: 10px 0; }");
            sb.AppendLine(".fltrt { float: right;	margin-left: 8px;}");
            sb.AppendLine(".fltlft { float: left;	margin-right: 8px;}");
            sb.AppendLine(".clearfloat { clear:both; height:0; font-size: 1px; line-height: 0px;}");
            sb.AppendLine(".style1 {color: #FF0000;font-weight: bold;}");
            sb.AppendLine(".style2 {color: #990000}");
            // noncompliant and compliant are the classes that the detail sections put on each
            // score span to colour it red or green.
            sb.AppendLine(".noncompliant {color: red; font-weight: bold; }");
            sb.AppendLine(".compliant {color: DarkGreen; font-weight: bold; }");
            sb.AppendLine(
                ".hor-minimalist-b { font-family: \"Lucida Sans Unicode\", \"Lucida Grande\", Sans-Serif; font-size: 12px; background: #fff; margin: 15px; border-collapse: collapse; text-align: left; }");
            sb.AppendLine(
                ".hor-minimalist-b th { font-size: 14px; font-weight: normal; color: #039; padding: 10px 8px; border-bottom: 2px solid #6678b1; }");
            sb.AppendLine(".hor-minimalist-b td { border-bottom: 1px solid #ccc; color: #669; padding: 6px 8px; }");
            sb.AppendLine(".hor-minimalist-b tbody tr:hover td { color: #009; }");
            sb.AppendLine("--> ");
            sb.AppendLine("</style>");
            // Mark-of-the-web comment, which makes the browser control treat the local file as
            // Internet-zone content.
            sb.AppendLine("<!-- saved from url=(0014)about:internet -->");
            sb.AppendLine("</head>");
            sb.AppendLine("<body class=\"twoColElsLtHdr\">");
            sb.AppendLine("<div id=\"container\">");
            sb.AppendLine("<div id=\"mainContent\">");
            sb.AppendLine("<h1>14 Point Assessment</h1>");

            // The summary table has one row per metric and needs both data and a non-zero total
            // task count. Each row's Matched cell links to a data URI whose last part is the
            // metric code read by the navigation handler.
            if (haveData && dcmaTool.TotalTaskCount > 0)
            {
                sb.AppendLine("<div id=\"chartarea\">");
                sb.AppendLine("<table class=\"hor-minimalist-b\" summary=\"14ptresults\">");
                sb.AppendLine("<thead><tr>");
                sb.AppendLine("<th scope=\"col\" id=\"col1\">&nbsp;</th>");
                sb.AppendLine("<th scope=\"col\" id=\"col2\">Criteria Name</th>");
                sb.AppendLine("<th scope=\"col\" id=\"col3\">Matched</th>");
                // the column needs a header if present
                if (isJustificationEnabled)
                {
                    sb.AppendLine("<th scope=\"col\" id=\"col3\">Justified</th>");
                }
                // Score Result spans two cells: the red or green image and the formatted score.
                sb.AppendLine("<th scope=\"col\" id=\"col3\" colspan=\"2\">Score Result</th>");
                sb.AppendLine("<th scope=\"col\" id=\"col4\">Goal</th></tr></thead>");


                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">1.</td>");
                sb.AppendLine("<td><a href=\"#ml\">Missing Logic</a></td>");
                sb.AppendLine("<td>");
                // Only non-zero counts become links, and a zero count is plain text. A count of 1
                // uses the singular "task"; every other count uses "tasks".
                if (dcmaTool.MissingLogicCount > 0)
                {
                    // The prefix "data:text/html;charset=utf-8," is 29 characters long.
                    // WebBrowserResults_Navigating removes it with Substring(29), which leaves the
                    // code 1.
                    sb.AppendLine("<a href=\"data:text/html;charset=utf-8,1\">");
                    sb.Append(dcmaTool.MissingLogicCount);
                    sb.AppendLine(" task" + (dcmaTool.MissingLogicCount == 1 ? "" : "s") + "</a></td>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.AppendLine("</td>");

                // Criterion 1 supplies the Justified cell, and the prefix "1" becomes code 1j for
                // its link.
                addJustifiedColumnMarkup(sb, 1, dcmaTool.GetMissingLogicJustified().Count, "1");

                // Red only above 5, so a score of exactly 5.00 still shows the green image.
                var scoreImg = dcmaTool.MissingLogicScore > 5 ? "red.gif" : "green.gif";
                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.MissingLogicScore));
                // The marker image appears only when justification is enabled and the tool reports
                // that justification changed this score.
                if (isJustificationEnabled && dcmaTool.MissingLogicAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>Less than 5%</td>");
                sb.AppendLine("</tr>");

                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">2.</td>");
                sb.AppendLine("<td><a href=\"#haveleads\">Have Leads (Negative Lags)</a></td>");
                sb.AppendLine("<td>");
                // Leads are counted as links. TotalLeadCount drives the link, the image and the
                // score cell, and a single lead turns the image red.
                if (dcmaTool.TotalLeadCount > 0)
                {
                    sb.AppendLine("<a href=\"data:text/html;charset=utf-8,2\">");
                    sb.Append(dcmaTool.TotalLeadCount);
                    sb.AppendLine(" task" + (dcmaTool.TotalLeadCount == 1 ? "" : "s") + "</a></td>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.AppendLine("</td>");

                addJustifiedColumnMarkup(sb, 2, dcmaTool.GetLeadJustified().Count, "2");

                scoreImg = dcmaTool.TotalLeadCount > 0 ? "red.gif" : "green.gif";
                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                // The score cell for leads shows the lead count with a task or tasks suffix, not a
                // percentage.
                sb.AppendLine("<td>" + dcmaTool.TotalLeadCount + " task" + (dcmaTool.TotalLeadCount == 1 ? "" : "s"));
                if (isJustificationEnabled && dcmaTool.LeadAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.Append("</td>");
                sb.AppendLine("<td>0 tasks</td>");
                sb.AppendLine("</tr>");

                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">3.</td>");
                sb.AppendLine("<td><a href=\"#havelags\">Have Lags</a></td>");
                sb.AppendLine("<td>");
                if (dcmaTool.TotalLagCount > 0)
                {
                    sb.AppendLine("<a href=\"data:text/html;charset=utf-8,3\">");
                    sb.Append(dcmaTool.TotalLagCount);
                    sb.AppendLine(" task" + (dcmaTool.TotalLagCount == 1 ? "" : "s") + "</a></td>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.AppendLine("</td>");

                addJustifiedColumnMarkup(sb, 3, dcmaTool.GetLagJustified().Count, "3");

                // Lags are judged by HaveLagScore against 5, while the Matched cell shows
                // TotalLagCount.
                scoreImg = (dcmaTool.HaveLagScore > 5) ? "red.gif" : "green.gif";
                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.HaveLagScore));
                if (isJustificationEnabled && dcmaTool.LagAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.Append("</td>");
                sb.AppendLine("<td>Less than 5%</td>");
                sb.AppendLine("</tr>");

                // Row 4 is a heading row with three blank cells. Its FS, FF plus SS and SF
                // sub-rows carry the scores, and they link to the in-page #reltypes anchor instead
                // of a filter.
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">4.</td>");
                sb.AppendLine("<td>Relationship Types</td>");

                sb.AppendLine("<td>");
                if (dcmaTool.RelTypeTaskCount > 0)
                {
                    sb.AppendLine("<a href=\"data:text/html;charset=utf-8,4\">");
                    sb.Append(dcmaTool.RelTypeTaskCount);
                    sb.AppendLine(" task" + (dcmaTool.RelTypeTaskCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.AppendLine("</td>");

                addJustifiedColumnMarkup(sb, 4, dcmaTool.GetRelTypeJustified().Count, "4");

                // One combined flag. If justification affected any of the four link types, the
                // marker appears on all three relationship sub-rows.
                var relTypeJustFlag = dcmaTool.FSTypeAffectedByJustification || dcmaTool.FFTypeAffectedByJustification ||
                                      dcmaTool.SFTypeAffectedByJustification || dcmaTool.SSTypeAffectedByJustification;

                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("</tr>");

                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#reltypes\">Finish to Start</a></td>");
                sb.AppendLine("<td>");
                // GetLinkCountByType takes the two-letter link type code. It is called twice for
                // this row: once for the number and once to choose between link and links.
                sb.Append(dcmaTool.GetLinkCountByType("FS"));
                sb.AppendLine(" link" + (dcmaTool.GetLinkCountByType("FS") == 1 ? "" : "s") +
                              "</td>");

                // The sub-rows have no justification count of their own. A blank cell keeps the
                // columns aligned whenever the Justified header is present.
                if (isJustificationEnabled)
                {
                    sb.AppendLine("<td>&nbsp;</td>");
                }

                // FS is the one metric where a high score is good. A score of 90 or below is red,
                // so exactly 90.00 shows red and 91.50 shows green.
                scoreImg = dcmaTool.FSScore <= 90 ? "red.gif" : "green.gif";
                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.FSScore));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>90% or greater</td>");
                sb.AppendLine("</tr>");

                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">&nbsp;</td>");
                sb.AppendLine(
                    "<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#reltypes\">FF&nbsp;plus&nbsp;SS</a></td>");
                sb.AppendLine("<td>");

                // FF and SS link counts are summed for one row, and FFSSScore is red above 10.
                var ffsslinkcount = dcmaTool.GetLinkCountByType("FF") + dcmaTool.GetLinkCountByType("SS");
                sb.Append(ffsslinkcount);
                sb.AppendLine(" link" + (ffsslinkcount == 1 ? "" : "s") + "</td>");

                if (isJustificationEnabled)
                {
                    sb.AppendLine("<td>&nbsp;</td>");
                }

                scoreImg = dcmaTool.FFSSScore > 10 ? "red.gif" : "green.gif";
                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.FFSSScore));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>Less than 10%</td>");
                sb.AppendLine("</tr>");

                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#reltypes\">Start to Finish</a></td>");
                sb.AppendLine("<td>");
                sb.Append(dcmaTool.GetLinkCountByType("SF"));
                sb.AppendLine(" link" + (dcmaTool.GetLinkCountByType("SF") == 1 ? "" : "s") +
                              "</td>");

                if (isJustificationEnabled)
                {
                    sb.AppendLine("<td>&nbsp;</td>");
                }

                // Any SF score above 0 is red.
                scoreImg = (dcmaTool.SFScore > 0) ? "red.gif" : "green.gif";
                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.SFScore));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>0 tasks</td>");
                sb.AppendLine("</tr>");

                /* Hard Constraints */
                scoreImg = dcmaTool.HardConstraintScore > 5.0F ? "red.gif" : "green.gif";
                // Rows 5 to 8 follow one pattern: a percentage score that is red above 5.0, a
                // linked task count whose data URI carries the row number, and the matching
                // criterion's Justified cell.
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">5.</td>");
                sb.AppendLine("<td><a href=\"#hc\">Hard Constraints</a></td>");
                sb.Append("<td>");
                if (dcmaTool.HardConstraintCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,5\">" +
                              dcmaTool.HardConstraintCount);
                    sb.AppendLine(" Task" + (dcmaTool.HardConstraintCount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 5, dcmaTool.GetHardConstraintJustified().Count, "5");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.HardConstraintScore));
                if (isJustificationEnabled && dcmaTool.HardConstraintAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>5% or less</td>");
                sb.AppendLine("</tr>");

                /* High Float */
                scoreImg = dcmaTool.HighFloatScore > 5.0F ? "red.gif" : "green.gif";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">6.</td>");
                sb.AppendLine("<td><a href=\"#hf\">High Float</a></td>");
                sb.Append("<td>");
                if (dcmaTool.HighFloatCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,6\">" + dcmaTool.HighFloatCount);
                    sb.AppendLine(" Task" + (dcmaTool.HighFloatCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 6, dcmaTool.GetHighFloatJustified().Count, "6");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.HighFloatScore));
                if (isJustificationEnabled && dcmaTool.HighFloatAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>Less than 5%</td>");
                sb.AppendLine("</tr>");

                /* Negative Float */
                scoreImg = dcmaTool.NegativeFloatScore > 5.0F ? "red.gif" : "green.gif";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">7.</td>");
                sb.AppendLine("<td><a href=\"#nf\">Negative Float</a></td>");
                sb.Append("<td>");
                if (dcmaTool.NegativeFloatCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,7\">" +
                              dcmaTool.NegativeFloatCount);
                    sb.AppendLine(" Task" + (dcmaTool.NegativeFloatCount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 7, dcmaTool.GetNegativeFloatJustified().Count, "7");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.NegativeFloatScore));
                if (isJustificationEnabled && dcmaTool.NegativeFloatAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>Less than 5%</td>");
                sb.AppendLine("</tr>");

                /* High Duration */
                scoreImg = dcmaTool.HighDurationScore > 5.0F ? "red.gif" : "green.gif";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">8.</td>");
                sb.AppendLine("<td><a href=\"#hd\">High Duration</a></td>");
                sb.Append("<td>");
                if (dcmaTool.HighDurationCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,8\">" + dcmaTool.HighDurationCount);
                    sb.AppendLine(" Task" + (dcmaTool.HighDurationCount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 8, dcmaTool.GetHighDurationJustified().Count, "8");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.HighDurationScore));
                if (isJustificationEnabled && dcmaTool.HighDurationAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>Less than 5%</td>");
                sb.AppendLine("</tr>");

                /* Invalid Dates */
                sb.AppendLine("<tr>");
                // Row 9 is a heading only. Its forecast and actual sub-rows use codes 9f and 9a.
                sb.AppendLine("<td align=\"right\">9.</td>");
                sb.AppendLine("<td>Invalid Dates</td>");
                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("</tr>");
                // Any invalid forecast dates score above 0 is red.
                scoreImg = dcmaTool.InvalidForecastDatesScore > 0 ? "red.gif" : "green.gif";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">&nbsp;</td>");
                sb.AppendLine(
                    "<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#id\">Invalid Forecast Dates</a></td>");
                sb.Append("<td>");
                if (dcmaTool.InvalidForecastDatesCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,9f\">");
                    sb.AppendLine(dcmaTool.InvalidForecastDatesCount +
                                  " Task" + (dcmaTool.InvalidForecastDatesCount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                // Invalid forecast dates take their Justified cell from criterion 99, while
                // invalid actual dates use criterion 9. The link prefix stays 9f, so the justified
                // link's code is 9fj.
                addJustifiedColumnMarkup(sb, 99, dcmaTool.GetInvalidForecastDatesJustified().Count, "9f");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.InvalidForecastDatesScore));
                if (isJustificationEnabled && dcmaTool.InvalidForecastDatesAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>0 tasks</td>");
                sb.AppendLine("</tr>");

                scoreImg = dcmaTool.InvalidActualDatesScore > 0 ? "red.gif" : "green.gif";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">&nbsp;</td>");
                sb.AppendLine(
                    "<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#id\">Invalid Actual Dates</a></td>");
                sb.Append("<td>");
                if (dcmaTool.InvalidActualDatesCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,9a\">");
                    sb.AppendLine(dcmaTool.InvalidActualDatesCount +
                                  " Task" + (dcmaTool.InvalidActualDatesCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 9, dcmaTool.GetInvalidActualDatesJustified().Count, "9a");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.InvalidActualDatesScore));
                if (isJustificationEnabled && dcmaTool.InvalidActualDatesAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>0 tasks</td>");
                sb.AppendLine("</tr>");

                // no assigned resources
                scoreImg = dcmaTool.NoAssignedResourcesScore > 0 ? "red.gif" : "green.gif";
                // No assigned resources: any score above 0 is red, and the link code is 10.
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">10.</td>");
                sb.AppendLine("<td><a href=\"#nar\">No Assigned Resources</a></td>");
                sb.Append("<td>");
                if (dcmaTool.NoAssignedResourcesCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,10\">" +
                              dcmaTool.NoAssignedResourcesCount);
                    sb.AppendLine(" Task" + (dcmaTool.NoAssignedResourcesCount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 10, dcmaTool.GetResourcesJustified().Count, "10");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.NoAssignedResourcesScore));
                if (isJustificationEnabled && dcmaTool.ResourcesAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>0 tasks</td>");
                sb.AppendLine("</tr>");

                /* Missed Tasks */
                scoreImg = dcmaTool.MissedTasksScore > 5.0F ? "red.gif" : "green.gif";
                // Missed tasks: red above 5.0, link code 11.
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">11.</td>");
                sb.AppendLine("<td><a href=\"#mt\">Missed Tasks</a></td>");
                sb.Append("<td>");
                if (dcmaTool.MissedTasksCount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,11\">" +
                              dcmaTool.MissedTasksCount);
                    sb.AppendLine(" Task" + (dcmaTool.MissedTasksCount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 11, dcmaTool.GetMissedJustified().Count, "11");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.MissedTasksScore));
                if (isJustificationEnabled && dcmaTool.MissedAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>Less than 5%</td>");
                sb.AppendLine("</tr>");

                /* Critical Path Test */
                sb.AppendLine("<tr>");
                // Row 12 has no count, score or link. The report only explains further down how to
                // run this test by hand.
                sb.AppendLine("<td align=\"right\">12.</td>");
                sb.AppendLine("<td><a href=\"#cpt\">Critical Path Test</a></td>");
                sb.AppendLine("<td>&nbsp;</td>");
                sb.AppendLine("<td>&nbsp;</td>");
                if (isJustificationEnabled)
                {
                    sb.AppendLine("<td>&nbsp;</td>");
                }
                sb.AppendLine("<td>Run&nbsp;manually</td>");
                sb.AppendLine("<td>Critical&nbsp;path&nbsp;slips correctly</td>");
                sb.AppendLine("</tr>");

                /* Critical Path Length Index */
                scoreImg = dcmaTool.CPLIScore < 0.95f ? "red.gif" : "green.gif";
                // CPLI is a ratio, not a percentage, and a value below 0.95 is red. The Matched
                // cell stays blank. The raw float is printed without FormatScore, so a non-numeric
                // CPLI never sets the overflow flag.
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">13.</td>");
                sb.AppendLine("<td><a href=\"#cpli\">Critical Path Length Index</a></td>");
                sb.Append("<td>&nbsp;</td>");

                addJustifiedColumnMarkup(sb, 13, dcmaTool.GetCPLIJustified().Count, "13");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + dcmaTool.CPLIScore);
                if (isJustificationEnabled && dcmaTool.CPLIAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.Append("</td>");
                sb.AppendLine("<td>0.95 or greater</td>");
                sb.AppendLine("</tr>");

                /* Baseline Execution Index */
                scoreImg = dcmaTool.TraditionalBEIScore < 0.95f ? "red.gif" : "green.gif";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"right\">14.</td>");
                sb.AppendLine("<td><a href=\"#bei\">Baseline Execution Index</a></td>");
                sb.Append("<td>");
                // The Matched cell shows RevisedBEICount and links to code 14t. The image and
                // score come from TraditionalBEIScore, printed as a ratio with no percent sign and
                // red below 0.95.
                if (dcmaTool.RevisedBEICount > 0)
                {
                    sb.Append("<a href=\"data:text/html;charset=utf-8,14t\">" + dcmaTool.RevisedBEICount);
                    sb.AppendLine(" Task" + (dcmaTool.RevisedBEICount == 1 ? "" : "s") +
                                  "</a>");
                }
                else
                {
                    sb.AppendLine("0 tasks");
                }
                sb.Append("</td>");

                addJustifiedColumnMarkup(sb, 14, dcmaTool.GetBEIJustified().Count, "14");

                sb.AppendLine("<td><img src=\"" + scoreImg + "\" width=\"16\" height=\"16\" /></td>");
                sb.AppendLine("<td>" + FormatScore(dcmaTool.TraditionalBEIScore, false));
                if (isJustificationEnabled && dcmaTool.BEIAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</td>");
                sb.AppendLine("<td>0.95 or greater</td>");
                sb.AppendLine("</tr>");

                sb.AppendLine("</table>");

                sb.AppendLine("</div>");
            }

            sb.AppendLine("<h2>Report Details</h2>");
            // The project name is HTML-encoded, so characters such as < or & in it do not break
            // the markup.
            sb.AppendLine("<p>Date of Report: <strong>" + DateTime.Now.ToShortDateString() +
                          "</strong>" +
                          "<br />Project File: <strong>" + WebUtility.HtmlEncode(projectHistoryControl.SelectedProject.FriendlyName) + "</strong></p>");

            // Each message from the tool becomes one table row, whether or not any data was found.
            if (dcmaTool.Messages.Count > 0)
            {
                List<string> list = dcmaTool.Messages;
                sb.AppendLine("<table class=\"hor-minimalist-b\">");
                foreach (string t in list)
                {
                    sb.AppendLine("<tr><td>" + t + "</td></tr>");
                }
                sb.AppendLine("</table><br />&nbsp;<br />");
            }

            // With no total tasks the score sections are skipped, and this explanation is shown
            // instead.
            if (dcmaTool.TotalTaskCount == 0)
            {
                sb.AppendLine("<table class=\"hor-minimalist-b\">");
                sb.AppendLine(
                    "<tr><td>This project contained 0 total tasks.  Total tasks are required for most of the calculations in the 14 point assessment.  A total task is a non-summary, non-LOE task with a baseline duration greater than 0.  You may need to add durations and/or baseline your schedule to get a valid 14 point assessment report.</td></tr></table>");
            }

            sb.AppendLine("<h2>Calculation Information</h2>");

            sb.AppendLine("<p>Our calculations are performed in accordance with the " +
                          "standards set forth by DCMA.  To review the calculations in detail, " +
                          "please visit the " +
                          "<a target=_blank href=\"http://guidebook.dcma.mil/51/index.cfm#tools\">" +
                          "DCMA Tools & Guidance website</a>.</p>");

            // Detail sections numbered like the summary rows. Each has a score span, a task link
            // to its flagged table, a filter link and justification links. The Flagged Tasks
            // tables that those links point to follow at the end.
            if (haveData && dcmaTool.TotalTaskCount > 0)
            {
                string pfriendlyName = projectHistoryControl.SelectedProject.FriendlyName;
                // A project whose name ends in .xml after removing spaces and lowercasing is
                // treated as an XML file, and its sections leave out every Filter in Project link.
                // For example, "Plan 2 .XML" becomes "plan2.xml" and matches.
                bool isUNCEFACT =
                    pfriendlyName.Replace(" ", "").ToLower().EndsWith(".xml");

                // Totals table of the counts that the percentages are based on, each with a short
                // definition.
                sb.AppendLine("<table class=\"hor-minimalist-b\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td valign=\"top\">Total Tasks</td>");
                sb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.TotalTaskCount + "</strong></td>");
                sb.AppendLine(
                    "<td valign=\"top\">Non-summary, non-subproject, non-LOE, non-milestone.</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td valign=\"top\">Complete Tasks</td>");
                sb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.CompleteTaskCount + "</strong></td>");
                sb.AppendLine("<td valign=\"top\">Of Total Tasks, tasks that are 100% complete.</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td valign=\"top\">Incomplete Tasks</td>");
                sb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.IncompleteTaskCount + "</strong></td>");
                sb.AppendLine("<td valign=\"top\">Of Total Tasks, tasks that are not 100% complete.</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td valign=\"top\">Baselined as Complete Tasks</td>");
                sb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.BaselinedAsCompleteCount + "</strong></td>");
                sb.AppendLine(
                    "<td valign=\"top\">Of Total Tasks, tasks that are baselined " +
                    "to finish on or before the status date.</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td valign=\"top\">Baseline Task Count (for BEI)</td>");
                sb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.BEIBaselineCount + "</strong></td>");
                sb.AppendLine(
                    "<td valign=\"top\">Baselined As Complete Tasks Plus Tasks Missing a Baseline.</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td valign=\"top\">Relationship Count</td>");
                sb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.TotalLinks + "</strong></td>");
                sb.AppendLine(
                    "<td valign=\"top\">Of Total Tasks that are incomplete, the number of dependencies between tasks.</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("</table>");
                /* Missing Logic */
                sb.AppendLine("<a name=\"ml\">");
                // The ml anchor written just before is the target of the summary row's Missing
                // Logic link.
                sb.AppendLine("<h2>1. Missing Logic</h2>");
                sb.AppendLine(
                    "This metric helps you see how well the tasks in the schedule are linked " +
                    "together.  A schedule with more than 5% of its tasks missing predecessors " +
                    "or successors may indicate problems with its logic.<p>");
                sb.AppendLine("The links should be examined to make sure that they make sense.<p>");
                sb.AppendLine("Score: ");

                var scoreVal = dcmaTool.MissingLogicScore;
                // Same rule as in the summary: noncompliant only above 5.0.
                var noncompliant = scoreVal > 5.0;
                var styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.AppendLine(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.MissingLogicAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");

                sb.AppendLine("<p>");
                if (dcmaTool.MissingLogicCount > 0)
                {
                    // Links to the missingLogicTasks table under Flagged Tasks. For non-XML
                    // projects it also links to code 1 for filtering in the project.
                    sb.Append("Missing Logic: <a href=\"#missingLogicTasks\">" + dcmaTool.MissingLogicCount);
                    sb.AppendLine(" Task" + (dcmaTool.MissingLogicCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,1\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("Missing Logic: 0 Tasks");
                }
                addJustificationLinks(sb, dcmaTool.GetMissingLogicJustified().Count,
                    "missingLogicTasks", isUNCEFACT, "1");

                /* Have Leads */
                sb.AppendLine("<a name=\"haveleads\" />");
                sb.AppendLine("<h2>2. Have Leads (Negative Lag)</h2>");
                sb.AppendLine(
                    "Having leads (negative lag) in a schedule makes it harder to analyze " +
                    "the critical path, distorts the total float in a schedule, and may cause " +
                    "resource conflicts. For these reasons, using leads in a schedule is not " +
                    "encouraged and the goal is 0%.<p>");
                sb.AppendLine("Score: ");
                // The leads section shows two different numbers. The score span gives the lead
                // link count with the lead percentage in parentheses, and the link below gives the
                // number of tasks that have leads.
                var haveLeadCount = dcmaTool.HaveLeadCount;
                var linkCount = dcmaTool.TotalLeadCount;
                // Compliance here follows the link count, not the percentage, so a single lead
                // makes the section noncompliant.
                noncompliant = linkCount > 0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(linkCount + " (");
                scoreVal = dcmaTool.HaveLeadScore;
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.LeadAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine(")</span><p>");
                // With no lead links the task link is left out, whatever HaveLeadCount holds.
                if (linkCount == 0)
                {
                    sb.AppendLine("Have Leads: 0 links");
                }
                else
                {
                    sb.Append("Have Leads: <a href=\"#haveLeadTasks\">" + haveLeadCount);
                    sb.AppendLine(" Task" + (haveLeadCount == 1 ? "" : "s") + "</a>");

                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,2\">Filter in Project</a>");
                    }
                }
                addJustificationLinks(sb, dcmaTool.GetLeadJustified().Count, "haveLeadTasks", isUNCEFACT, "2");

                /* Have Lags */
                sb.AppendLine("<a name=\"havelags\" />");
                sb.AppendLine("<h2>3. Have Lags</h2>");
                sb.AppendLine(
                    "Having lags in a schedule makes it harder to analyze the critical path " +
                    "and can be used to manipulate float or constrain the schedule.  The goal is " +
                    "5% or less.<p>");
                sb.AppendLine("Score: ");
                var haveLagCount = dcmaTool.HaveLagCount;
                linkCount = dcmaTool.TotalLagCount;
                var percentVal = dcmaTool.HaveLagScore;
                // Lags, unlike leads, are judged by the percentage: above 5.0 is noncompliant.
                noncompliant = percentVal > 5.0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(linkCount + " (");
                sb.Append(FormatScore(percentVal));
                if (isJustificationEnabled && dcmaTool.LagAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine(")</span>");

                sb.AppendLine("<p>");
                if (linkCount == 0)
                {
                    sb.AppendLine("Have Lags: 0 Links");
                }
                else
                {
                    sb.Append("Have Lags: <a href=\"#haveLagTasks\">" + haveLagCount);
                    sb.AppendLine(" Task" + (haveLagCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,3\">Filter in Project</a>");
                    }
                }
                addJustificationLinks(sb, dcmaTool.GetLagJustified().Count, "haveLagTasks", isUNCEFACT, "3");

                // Same combined flag as in the summary, recomputed here because the summary's
                // variable belongs to the other block.
                var relTypeJustFlag = dcmaTool.FSTypeAffectedByJustification || dcmaTool.FFTypeAffectedByJustification ||
                    dcmaTool.SFTypeAffectedByJustification || dcmaTool.SSTypeAffectedByJustification;

                /* Relationship Types */
                sb.AppendLine("<a name=\"reltypes\" />");
                sb.AppendLine("<h2>4. Relationship Types</h2>");
                sb.AppendLine("The Finish-to-Start relationship should account for at least 90% of the links ");
                sb.AppendLine("between tasks.  Finish-to-Finish and Start-to-Start relationships should be used " +
                    "sparingly (goal: < 10% combined). ");
                sb.AppendLine("Start-to-Finish relationship types should only be used with good justification (goal: 0%).<p>");

                sb.AppendLine("Scores:<p>");
                // A bordered table with rows for FS, FF, SS and SF. The FF plus SS score cell
                // spans the FF and SS rows through rowspan 2.
                sb.AppendLine(
                    "<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");

                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"left\" valign=\"middle\">FS Links</td>");
                sb.AppendLine("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("FS") +
                              "</td>");
                sb.AppendLine("<td align=\"right\" valign=\"middle\">");
                scoreVal = dcmaTool.FSScore;
                // As in the summary, 90 or below is noncompliant for FS.
                noncompliant = scoreVal <= 90;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                // FS and SF scores are shown without a percent sign, while the FF plus SS score
                // below keeps one.
                sb.Append(FormatScore(scoreVal, false));

                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }

                sb.Append("</span></td></tr>");

                sb.Append("<tr>");
                sb.Append("<td align=\"left\" valign=\"middle\">FF Links</td>");
                sb.Append("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("FF") + "</td>");
                // Because of rowspan 2 this cell also covers the SS row, so the SS row below adds
                // only its label and count cells.
                sb.Append("<td rowspan=\"2\" align=\"right\" valign=\"middle\">");
                scoreVal = dcmaTool.FFSSScore;
                noncompliant = scoreVal > 10;
                styleClass = noncompliant ? "noncompliant" : "compliant";

                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));

                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }

                sb.Append("</span></td></tr>");

                sb.Append("<tr>");
                sb.Append("<td align=\"left\" valign=\"middle\">SS Links</td>");
                sb.Append("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("SS") + "</td>");
                sb.Append("</tr>");

                scoreVal = dcmaTool.SFScore;
                noncompliant = scoreVal > 0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.AppendLine("<tr>");
                sb.AppendLine("<td align=\"left\" valign=\"middle\">SF Links</td>");
                sb.AppendLine("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("SF") +
                              "</td>");
                sb.AppendLine("<td align=\"right\" valign=\"middle\">");

                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal, false));

                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }

                sb.Append("</span></td></tr>");
			
				// Task link and filter link for the relationship section, using the relTypeTasks
				// anchor and code 4.
				sb.Append("</table><p>");
				if (dcmaTool.RelTypeTaskCount > 0)
				{
					sb.Append("Relationship Type: <a href=\"#relTypeTasks\">" + dcmaTool.RelTypeTaskCount);
					sb.AppendLine(" Task" + (dcmaTool.RelTypeTaskCount == 1 ? "" : "s") + "</a>");
					if (!isUNCEFACT)
					{
						sb.AppendLine(
							"&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,4\">Filter in Project</a>");
					}
				}
				else
				{
					sb.AppendLine("Relationship Type: 0 Tasks");
				}
				addJustificationLinks(sb, dcmaTool.GetRelTypeJustified().Count, "relTypeTasks",
					isUNCEFACT, "4");

                /* Hard Constraints */
                sb.AppendLine("<a name=\"hc\" />");
                sb.AppendLine("<h2>5. Hard Constraints</h2>");
                sb.AppendLine(
                    "The use of Hard Constraints prevent the schedule from being driven by " +
                    "links and should only be used with good justification.  The " +
                    "number of tasks with hard constraints should not exceed 5%.<p>");
                sb.AppendLine("Score: ");
                scoreVal = dcmaTool.HardConstraintScore;
                noncompliant = scoreVal > 5.0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.HardConstraintAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");
                sb.AppendLine("<p>");
                if (dcmaTool.HardConstraintCount > 0)
                {
                    sb.Append("Hard Constraints: <a href=\"#hcTasks\">" + dcmaTool.HardConstraintCount);
                    sb.AppendLine(" Task" + (dcmaTool.HardConstraintCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,5\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("Hard Constraints: 0 Tasks");
                }
                // Justification links for hard constraints target hcTasksJustified and code 5j.
                addJustificationLinks(sb, dcmaTool.GetHardConstraintJustified().Count,
                    "hcTasks", isUNCEFACT, "5");

                // Counts per constraint type. OnOrBeforeStart and OnOrBeforeFinish are shown as
                // Start No Later Than and Finish No Later Than.
                sb.AppendLine("<p>Must Start On: " +
                              dcmaTool.GetConstraintCountByType(
                                  ConstraintType.MustStartOn) +
                              " task(s).<br />");
                sb.AppendLine("Must Finish On: " +
                              dcmaTool.GetConstraintCountByType(
                                  ConstraintType.MustFinishOn) +
                              " task(s).<br />");
                sb.AppendLine("Start No Later Than: " +
                              dcmaTool.GetConstraintCountByType(
                                  ConstraintType.OnOrBeforeStart) +
                              " task(s).<br />");
                sb.AppendLine("Finish No Later Than: " +
                              dcmaTool.GetConstraintCountByType(
                                  ConstraintType.OnOrBeforeFinish) +
                              " task(s).<br />");

                /* High Float */
                sb.AppendLine("<a name=\"hf\" />");
                sb.AppendLine("<h2>6. High Float</h2>");
                sb.AppendLine(
                    "If more than 5% of tasks have float higher than 44 working days, the " +
                    "network might not have the proper logic.<p>");
                sb.AppendLine("Score: ");
                // High float, negative float, high duration and missed tasks all use the same
                // rule: a percentage above 5.0 is noncompliant.
                scoreVal = dcmaTool.HighFloatScore;
                noncompliant = scoreVal > 5.0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.HighFloatAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");

                sb.AppendLine("<p>");
                if (dcmaTool.HighFloatCount > 0)
                {
                    sb.Append("High Float: <a href=\"#hfTasks\">" + dcmaTool.HighFloatCount);
                    sb.AppendLine(" Task" + (dcmaTool.HighFloatCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,6\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("High Float: 0 Tasks");
                }
                addJustificationLinks(sb, dcmaTool.GetHighFloatJustified().Count,
                    "hfTasks", isUNCEFACT, "6");

                /* Negative Float */
                sb.AppendLine("<a name=\"nf\" />");
                sb.AppendLine("<h2>7. Negative Float</h2>");
                sb.AppendLine(
                    "If more than 5% of tasks have negative float (less than 0 working " +
                    "days), there should be a corrective action plan to mitigate the " +
                    "negative float.<p>");
                sb.AppendLine("Score: ");
                scoreVal = dcmaTool.NegativeFloatScore;
                noncompliant = scoreVal > 5.0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.NegativeFloatAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");

                sb.AppendLine("<p>");
                if (dcmaTool.NegativeFloatCount > 0)
                {
                    sb.Append("Negative Float: <a href=\"#nfTasks\">" + dcmaTool.NegativeFloatCount);
                    sb.AppendLine(" Task" + (dcmaTool.NegativeFloatCount == 1 ? "" : "s") +
                                  "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,7\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("Negative Float: 0 Tasks");
                }

                addJustificationLinks(sb, dcmaTool.GetNegativeFloatJustified().Count,
                    "nfTasks", isUNCEFACT, "7");

                /* High Duration */
                sb.AppendLine("<a name=\"hd\" />");
                sb.AppendLine("<h2>8. High Duration</h2>");
                sb.AppendLine(
                    "If more than 5% of tasks have a duration of greater than 44 days, " +
                    "the project may be difficult to manage.  The tasks should be broken " +
                    "up into two or more discrete tasks.<p>");

                sb.AppendLine("Score: ");
                scoreVal = dcmaTool.HighDurationScore;
                noncompliant = scoreVal > 5.0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.HighDurationAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");

                sb.AppendLine("<p>");
                if (dcmaTool.HighDurationCount > 0)
                {
                    sb.Append("High Duration: <a href=\"#hdTasks\">" + dcmaTool.HighDurationCount);
                    sb.AppendLine(" Task" + (dcmaTool.HighDurationCount == 1 ? "" : "s") +
                                  "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,8\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("High Duration: 0 Tasks");
                }
                addJustificationLinks(sb, dcmaTool.GetHighDurationJustified().Count,
                    "hdTasks", isUNCEFACT, "8");

                /* Invalid Dates */
                sb.AppendLine("<a name=\"id\" />");
                sb.AppendLine("<h2>9. Invalid Dates</h2>");
                sb.AppendLine(
                    "Tasks that haven't yet started should not have projected start or " +
                    "finish dates before the status date.  If they do, we know already " +
                    "that they're wrong.  For the same reason, there should not be any " +
                    "actual start dates after the status date. The goal for both metrics is 0%<p>");
                sb.AppendLine("Scores:<p>");
                // In the invalid dates section, compliance follows the task count. A single
                // invalid forecast task is noncompliant, and the score appears in parentheses.
                linkCount = dcmaTool.InvalidForecastDatesCount;
                noncompliant = linkCount > 0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.AppendLine("Invalid Forecast Dates: ");
                sb.Append("<span class=\"" + styleClass + "\">");
                var strVal = FormatScore(dcmaTool.InvalidForecastDatesScore);
                sb.Append(" (" + strVal + ")");
                if (isJustificationEnabled && dcmaTool.InvalidForecastDatesAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>&nbsp;&nbsp;&nbsp;");
                // A zero count prints a fixed "0.0%" in compliant style after the score span, not
                // a formatted score.
                if (linkCount == 0)
                {
                    sb.AppendLine("0 Tasks <span class=\"compliant\">(0.0%)</span>");
                }
                else
                {
                    sb.Append("<a href=\"#ifdTasks\">" + linkCount);
                    sb.Append(" Task" + (linkCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,9f\">Filter in Project</a>");
                    }
                }
                addJustificationLinks(sb, dcmaTool.GetInvalidForecastDatesJustified().Count,
                    "ifdTasks", isUNCEFACT, "9f");

                // Same pattern for invalid actual dates, with the iadTasks anchor and code 9a.
                linkCount = dcmaTool.InvalidActualDatesCount;
                noncompliant = linkCount > 0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.AppendLine("<br />Invalid Actual Dates: ");
                sb.Append("<span class=\"" + styleClass + "\">");
                strVal = FormatScore(dcmaTool.InvalidActualDatesScore);
                sb.Append(" (" + strVal + ")");
                if (isJustificationEnabled && dcmaTool.InvalidActualDatesAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>&nbsp;&nbsp;&nbsp;");

                if (linkCount == 0)
                {
                    sb.AppendLine("0 Tasks <span class=\"compliant\">(0.0%)</span>");
                }
                else
                {
                    sb.Append("<a href=\"#iadTasks\">" + linkCount);
                    sb.Append(" Task" + (linkCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,9a\">Filter in Project</a><p>");
                    }
                }
                addJustificationLinks(sb, dcmaTool.GetInvalidActualDatesJustified().Count,
                    "iadTasks", isUNCEFACT, "9a");

                sb.AppendLine("<a name=\"nar\" />");
                sb.AppendLine("<h2>10. No Assigned Resources</h2>");
                sb.AppendLine(
                    "Tasks that have at least one day of duration should have baseline work and/or " +
                    "cost assigned.  Otherwise, cost projections for the project will not be valid.  " +
                    "The goal is 0%.<p>");
                sb.AppendLine("Score: ");
                // No assigned resources compliance also follows the count: one task without
                // resources makes the score noncompliant.
                linkCount = dcmaTool.NoAssignedResourcesCount;
                scoreVal = dcmaTool.NoAssignedResourcesScore;
                noncompliant = linkCount > 0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.ResourcesAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");
                sb.AppendLine("<p>");
                if (linkCount > 0)
                {
                    sb.Append("No Assigned Resources: <a href=\"#narTasks\">" + linkCount);
                    sb.AppendLine(" Task" + (linkCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,10\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("No Assigned Resources: 0 Tasks");
                }
                addJustificationLinks(sb, dcmaTool.GetResourcesJustified().Count,
                    "narTasks", isUNCEFACT, "10");

                /* Missed Tasks */
                sb.AppendLine("<a name=\"mt\" />");
                sb.AppendLine("<h2>11. Missed Tasks</h2>");
                sb.AppendLine(
                    "If more than 5% of tasks were missed, the schedule is not " +
                    "adequately meeting the baseline plan. Missed tasks are indicated " +
                    "with a Finish Variance greater than 0.<p>");
                sb.AppendLine("Score: ");
                scoreVal = dcmaTool.MissedTasksScore;
                noncompliant = scoreVal > 5.0;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal));
                if (isJustificationEnabled && dcmaTool.MissedAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");

                sb.AppendLine("<p>");
                if (dcmaTool.MissedTasksCount > 0)
                {
                    sb.Append("Missed Tasks: <a href=\"#missedTasks\">" + dcmaTool.MissedTasksCount);
                    sb.AppendLine(" Task" + (dcmaTool.MissedTasksCount == 1 ? "" : "s") +
                                  "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,11\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("Missed Tasks: 0 Tasks");
                }
                addJustificationLinks(sb, dcmaTool.GetMissedJustified().Count,
                    "missedTasks", isUNCEFACT, "11");

                /* Critical Path */
                sb.AppendLine("<a name=\"cpt\" />");
                sb.AppendLine("<h2>12. Critical Path Test</h2>");
                // No score is computed for this test. The section only gives the manual steps.
                sb.AppendLine("This test must be run manually, using instructions shown below.<p>");
                sb.AppendLine("The purpose of the test is to check the integrity of the critical path by ");
                sb.AppendLine("making sure a delay introduced into the path has the appropriate impact on ");
                sb.AppendLine("the end date.<p>");
                sb.AppendLine("<strong>Instructions:<br></strong>");
                sb.AppendLine("<ol>");
                sb.AppendLine("<li>Use the Belrovel Longest Path Tool to calculate the longest chain of tasks from the ");
                sb.AppendLine("status date to the project completion date (or a major project milestone.</li>");
                sb.AppendLine("<li>Make a note of the Early Finish date of the task at the end of the longest path.</li>");
                sb.AppendLine("<li><i>On a copy of the project schedule</i>, select a task at the beginning ");
                sb.AppendLine("of the longest path and add 600 days to the Remaining Duration.</li>");
                sb.AppendLine("<li>Compare the new value of the Early Finish date on the last task in the longest path and ");
                sb.AppendLine("verify that it slipped by 600 days.</li>");
                sb.AppendLine("</ol>");
                sb.AppendLine("If the task slipped by 600 days, the critical path is " +
                              "sound and this test passes.  If it did not slip by 600 days,");
                sb.AppendLine("it is likely that there are one or more problems affecting the integrity of the " +
                              "critical path. ");

                /* Critical Path Length Index */
                sb.AppendLine("<a name=\"cpli\" />");
                sb.AppendLine("<h2>13. Critical Path Length Index (CPLI)</h2>");
                sb.AppendLine(
                    "The CPLI gives you an indicator on the likelihood of completing the " +
                    "schedule on time.  ");
                sb.AppendLine(
                    "It is the critical path length plus the float divided by the critical path length.");
                sb.AppendLine(
                    "The goal is to have a CPLI of 0.95 or greater.");
                sb.AppendLine("<p>");
                sb.AppendLine("In November 2009, DCMA updated their guidelines for calculating CPLI. ");
                sb.AppendLine("They now recommend a methodology that is consistent with the DCMA TripWire ");
                sb.AppendLine("methodology for determining the Critical Path Length Index (CPLI).");
                sb.AppendLine("Specifically, the \"Constraint Method\" for finding the critical path is ");
                sb.AppendLine("recommended prior to determining the critical path length and total float ");
                sb.AppendLine("variables in the CPLI equation.");
                sb.AppendLine("<p>");
                sb.AppendLine("");
                sb.AppendLine("<strong>Instructions:<br></strong>");
                sb.AppendLine("<ol>");
                // The #opencplihelp link does not move within the page: the navigation handler
                // catches it and opens the CPLI PDF from appDataFolder.
                sb.AppendLine(
                    "<li>Use the <a href=\"#opencplihelp\">");
                sb.AppendLine(
                    "Constraint Method</a> to calculate the critical path.</a></li>");
                sb.AppendLine("<li>Use the Total Float value on the final task/milestone</li>");
                sb.AppendLine("<li>The numerator is the critical path length plus the total float value.</li>");
                sb.AppendLine("<li>The denominator is the critical path length.</li>");
                sb.AppendLine("<li>Divide the numerator by the denominator to calculate the CPLI.</li>");
                sb.AppendLine("</ol>");

                // The latest finish lines appear only when the tool found a task with the latest
                // finish. The task name is HTML-encoded.
                if (dcmaTool.LatestFinishTask != null)
                {
                    sb.AppendLine("Latest Finish Date: " + dcmaTool.LatestFinish.ToString("MM/dd/yyyy") + "<br>");
                    sb.AppendLine("Task With Latest Finish Date: " + WebUtility.HtmlEncode(dcmaTool.LatestFinishTask.Name) + "<br>");
                }

                var cpliLengthInDays = dcmaTool.CPLILengthInDays;
                // Length is printed with two decimals and float with three. For example, 120.5
                // becomes 120.50 and 3.25 becomes 3.250.
                sb.AppendLine("Critical Path Length: " + cpliLengthInDays.ToString("f2") + " days<br>");
                var cpliFloatInDays = dcmaTool.CPLIFloatInDays;
                sb.AppendLine("Total Float: " + cpliFloatInDays.ToString("f3") + " days<p>");

                sb.AppendLine("CPLI: ");
                // The CPLI value is shown only when the critical path length is positive, to six
                // decimals and red below 0.95. Otherwise a score of exactly -1.0 adds
                // CPLIErrorText to the "could not be calculated" text, and any other score shows
                // that text alone.
                if (dcmaTool.CPLILength > 0)
                {
                    scoreVal = dcmaTool.CPLIScore;
                    noncompliant = scoreVal < 0.95f;
                    styleClass = noncompliant ? "noncompliant" : "compliant";
                    sb.Append("<span class=\"" + styleClass + "\">");
                    sb.Append(scoreVal.ToString("f6"));
                    if (isJustificationEnabled && dcmaTool.CPLIAffectedByJustification)
                    {
                        sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                    sb.AppendLine("</span>");
                    sb.AppendLine("<p>");
                }
                else
                {
                    if (dcmaTool.CPLIScore == -1.0F)
                    {
                        sb.AppendLine(
                            "could not be calculated.<p>" + dcmaTool.CPLIErrorText +
                            "</p>");
                    }
                    else
                    {
                        sb.AppendLine("could not be calculated.");
                    }
                }
                // The CPLI section has no task list of its own, so only the justified table anchor
                // CPLITasksJustified exists for it.
                addJustificationLinks(sb, dcmaTool.GetCPLIJustified().Count,
                    "CPLITasks", isUNCEFACT, "13");

                /* Baseline Execution Index */
                sb.AppendLine("<a name=\"bei\" />");
                sb.AppendLine("<h2>14. Baseline Execution Index (BEI)</h2>");
                sb.AppendLine("The Baseline Execution Index measures the tasks that were completed as a percentage of " +
                              "the tasks that <i>should have</i> been completed per the original (baseline) plan. " +
                              "The goal is to have a BEI of 0.95 or greater.<p>");
                sb.AppendLine("Scores: <p>");

                sb.AppendLine("Tasks that Finished / Tasks That Should Have Finished: ");
                // Both BEI scores are ratios printed with three decimals and no percent sign, and
                // a value below 0.95 is noncompliant. For example, 0.9712 prints as 0.971 in
                // compliant style.
                scoreVal = dcmaTool.TraditionalBEIScore;
                noncompliant = scoreVal < 0.95f;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal, false, "f3"));
                if (isJustificationEnabled && dcmaTool.BEIAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");
                sb.AppendLine("<br />");
                sb.AppendLine("Revised formula, penalizing for no Baseline Dates: ");
                scoreVal = dcmaTool.RevisedBEIScore;
                noncompliant = scoreVal < 0.95f;
                styleClass = noncompliant ? "noncompliant" : "compliant";
                sb.Append("<span class=\"" + styleClass + "\">");
                sb.Append(FormatScore(scoreVal, false, "f3"));
                if (isJustificationEnabled && dcmaTool.BEIAffectedByJustification)
                {
                    sb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                }
                sb.AppendLine("</span>");

                sb.AppendLine("<p>");
                // The traditional and revised BEI task lists have their own anchors and their own
                // codes, 14t and 14r.
                if (dcmaTool.TraditionalBEICount > 0)
                {
                    sb.Append(
                        "Baseline Execution Index (BEI): <a href=\"#traditionalbeitasks\">" + dcmaTool.TraditionalBEICount);
                    sb.AppendLine(" Task" + (dcmaTool.TraditionalBEICount == 1 ? "" : "s") +
                                  "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,14t\">Filter in Project</a><br />");
                    }
                }
                else
                {
                    sb.AppendLine("Baseline Execution Index (BEI): 0 Tasks<br />");
                }

                if (dcmaTool.RevisedBEICount > 0)
                {
                    sb.Append(
                        "Revised Baseline Execution Index (BEI): <a href=\"#revisedbeitasks\">" + dcmaTool.RevisedBEICount);
                    sb.AppendLine(" Task" + (dcmaTool.RevisedBEICount == 1 ? "" : "s") +
                                  "</a>");
                    if (!isUNCEFACT)
                    {
                        sb.AppendLine(
                            "&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,14r\">Filter in Project</a>");
                    }
                }
                else
                {
                    sb.AppendLine("Revised Baseline Execution Index (BEI): 0 Tasks");
                }

                sb.AppendLine("<br />");

                // addSpaces is false because a line break has just been written.
                addJustificationLinks(sb, dcmaTool.GetBEIJustified().Count,
                    "BEITasks", isUNCEFACT, "14", false);

                // Placed after every FormatScore call in the report, so the flag set during
                // formatting decides whether the overflow explanation appears.
                if (hadOverflowScore)
                {
                    sb.AppendLine(
                        "<h2 class=\"style2\">What is an Overflow Score?</h2>");
                    sb.AppendLine(
                        "<p>One or more of your metrics generated a score of overflow.  An overflow condition is the ");
                    sb.AppendLine(
                        "result of a calculation that could not be completed.  For example, most metrics are a ratio ");
                    sb.AppendLine(
                        "where Total Tasks is the denominator.  If the total task count is 0, you cannot divide by zero, ");
                    sb.AppendLine(
                        "therefore the metric cannot be determined.  <b>This is a data problem, not a metric problem</b>. This data problem can ");
                    sb.AppendLine(
                        "typically be addressed by assigning durations to all non-summary tasks and saving a baseline.</p>");
                }

                /* Flagged Tasks */
                sb.AppendLine(
                    "<h2 class=\"style2\">Flagged Tasks</h2>");

                // Flagged Tasks lists full task tables, each under the anchor that the earlier
                // task links point to. The first three tables all use the anchor name mltasks.
                if (dcmaTool.TotalTaskCount > 0)
                {
                    sb.AppendLine("<p><a name=\"mltasks\"><strong>Total Tasks:</strong></p>");
                    drawTable(sb, dcmaTool.GetTotalTasks());
                }

                if (dcmaTool.BaselinedAsCompleteCount > 0)
                {
                    sb.AppendLine("<p><a name=\"mltasks\"><strong>Baseline Tasks:</strong></p>");
                    drawTable(sb, dcmaTool.GetBasedlinedAsCompleteTasks());
                }

                if (dcmaTool.BEIBaselineCount > 0)
                {
                    sb.AppendLine("<p><a name=\"mltasks\"><strong>BEI Baseline Tasks:</strong></p>");
                    drawTable(sb, dcmaTool.GetRevisedBEITasks());
                }


                if (dcmaTool.MissingLogicCount > 0)
                {
                    sb.AppendLine("<p><a name=\"missingLogicTasks\"><strong>Missing Logic:</strong></p>");
                    drawTable(sb, dcmaTool.GetMissingLogicTasks());
                }
                // Justified tables use the anchor that addJustificationLinks targets, and they
                // label the justification column with the criterion's JustificationField. The
                // criterion is looked up by the same number as in the summary row, so invalid
                // forecast dates use 99.
                if (dcmaTool.GetMissingLogicJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"missingLogicTasksJustified\"><strong>Missing Logic, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetMissingLogicJustified(),
                        criteriaByNumber[1].JustificationField);
                }
                if (dcmaTool.TotalLeadCount > 0)
                {
                    sb.AppendLine("<p><a name=\"haveLeadTasks\"><strong>Have Leads (Negative Lag):</strong></p>");
                    drawTable(sb, dcmaTool.GetHaveLeadTasks());
                }
                if (dcmaTool.GetLeadJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"haveLeadTasksJustified\"><strong>Have Leads (Negative Lag), Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetLeadJustified(),
                        criteriaByNumber[2].JustificationField);
                }
                if (dcmaTool.TotalLagCount > 0)
                {
                    sb.AppendLine("<p><a name=\"haveLagTasks\"><strong>Have Lags:</strong></p>");
                    drawTable(sb, dcmaTool.GetHaveLagTasks());
                }
                if (dcmaTool.GetLagJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"haveLagTasksJustified\"><strong>Have Lags, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetLagJustified(),
                        criteriaByNumber[3].JustificationField);
                }
                if (dcmaTool.RelTypeTaskCount > 0)
                {
                    sb.AppendLine("<p><a name=\"relTypeTasks\"><strong>Relationship Type:</strong></p>");
                    drawTable(sb, dcmaTool.GetRelTypeTasks());
                }
                if (dcmaTool.GetRelTypeJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"relTypeTasksJustified\"><strong>Relationship Type, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetRelTypeJustified(),
                        criteriaByNumber[4].JustificationField);
                }

                if (dcmaTool.HardConstraintCount > 0)
                {
                    sb.AppendLine("<p><a name=\"hcTasks\"><strong>Hard Constraint:</strong></p>");
                    drawTable(sb, dcmaTool.GetHardConstraintTasks());
                }
                if (dcmaTool.GetHardConstraintJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"hcTasksJustified\"><strong>Hard Constraint, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetHardConstraintJustified(),
                        criteriaByNumber[5].JustificationField);
                }
                if (dcmaTool.HighFloatCount > 0)
                {
                    sb.AppendLine("<p><a name=\"hfTasks\"><strong>High Float:</strong></p>");
                    drawTable(sb, dcmaTool.GetHighFloatTasks());
                }
                if (dcmaTool.GetHighFloatJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"hfTasksJustified\"><strong>High Float, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetHighFloatJustified(),
                        criteriaByNumber[6].JustificationField);
                }
                if (dcmaTool.NegativeFloatCount > 0)
                {
                    sb.AppendLine("<p><a name=\"nfTasks\"><strong>Negative Float:</strong></p>");
                    drawTable(sb, dcmaTool.GetNegativeFloatTasks());
                }
                if (dcmaTool.GetNegativeFloatJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"nfTasksJustified\"><strong>Negative Float, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetNegativeFloatJustified(),
                        criteriaByNumber[7].JustificationField);
                }
                if (dcmaTool.HighDurationCount > 0)
                {
                    sb.AppendLine("<p><a name=\"hdTasks\"><strong>High Duration:</strong></p>");
                    drawTable(sb, dcmaTool.GetHighDurationTasks());
                }
                if (dcmaTool.GetHighDurationJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"hdTasksJustified\"><strong>High Duration, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetHighDurationJustified(),
                        criteriaByNumber[8].JustificationField);
                }
                if (dcmaTool.InvalidForecastDatesCount > 0)
                {
                    sb.AppendLine("<p><a name=\"ifdTasks\"><strong>Invalid Forecast Dates:</strong></p>");
                    drawTable(sb, dcmaTool.GetInvalidForecastDateTasks());
                }
                if (dcmaTool.GetInvalidForecastDatesJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"ifdTasksJustified\"><strong>Invalid Forecast Dates, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetInvalidForecastDatesJustified(),
                        criteriaByNumber[99].JustificationField);
                }
                if (dcmaTool.InvalidActualDatesCount > 0)
                {
                    sb.AppendLine("<p><a name=\"iadTasks\"><strong>Invalid Actual Dates:</strong></p>");
                    drawTable(sb, dcmaTool.GetInvalidActualDateTasks());
                }
                if (dcmaTool.GetInvalidActualDatesJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"iadTasksJustified\"><strong>Invalid Actual Dates, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetInvalidActualDatesJustified(),
                        criteriaByNumber[9].JustificationField);
                }
                if (dcmaTool.NoAssignedResourcesCount > 0)
                {
                    sb.AppendLine("<p><a name=\"narTasks\"><strong>No Assigned Resources:</strong></p>");
                    drawTable(sb, dcmaTool.GetNoAssignedResourcesTasks());
                }
                if (dcmaTool.GetResourcesJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"narTasksJustified\"><strong>No Assigned Resources, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetResourcesJustified(),
                        criteriaByNumber[10].JustificationField);
                }
                if (dcmaTool.MissedTasksCount > 0)
                {
                    sb.AppendLine("<p><a name=\"missedTasks\"><strong>Missed Tasks:</strong></p>");
                    drawTable(sb, dcmaTool.GetMissedTasks());
                }
                if (dcmaTool.GetMissedJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"missedTasksJustified\"><strong>Missed Tasks, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetMissedJustified(),
                        criteriaByNumber[11].JustificationField);
                }
                // CPLI has only a justified table, because no CPLI task list is drawn.
                if (dcmaTool.GetCPLIJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"CPLITasksJustified\"><strong>CPLI Tasks, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetCPLIJustified(),
                        criteriaByNumber[13].JustificationField);
                }
                if (dcmaTool.TraditionalBEICount > 0)
                {
                    sb.AppendLine("<p><a name=\"traditionalbeitasks\"><strong>Baseline Execution Index (BEI) Tasks:</strong></p>");
                    drawTable(sb, dcmaTool.GetTraditionalBEITasks());
                }
                if (dcmaTool.RevisedBEICount > 0)
                {
                    sb.AppendLine("<p><a name=\"revisedbeitasks\"><strong>Revised Baseline Execution Index (BEI) Tasks:</strong></p>");
                    drawTable(sb, dcmaTool.GetRevisedBEITasks());
                }
                if (dcmaTool.GetBEIJustified().Count > 0)
                {
                    sb.AppendLine("<p><a name=\"BEITasksJustified\"><strong>Baseline Execution Index (BEI) Tasks, Justified:</strong></p>");
                    drawJustificationTable(sb, dcmaTool.GetBEIJustified(),
                        criteriaByNumber[14].JustificationField);
                }
            }

            // The clearing break and the two closing divs end the mainContent and container blocks
            // opened at the top of the body.
            sb.AppendLine("<p><br class=\"clearfloat\" />");
            sb.AppendLine("</div>");

            sb.AppendLine("</div>");
            sb.AppendLine("</BODY>");
            sb.AppendLine("</HTML>");

            // Each run overwrites the same report file in appDataFolder.
            string filename = folder + "\\14ptAssessment.html";

            // A failure while writing shows a message and returns before the images are copied and
            // before the browser and buttons are updated. An exception thrown while opening the
            // file is raised outside this try block.
            using (var outfile = new StreamWriter(filename))
            {
                try
                {
                    outfile.WriteLine(sb);
                }
                catch (Exception)
                {
                    MessageBox.Show("Could not write to the 14 Point Assessment results file.");
                    return;
                }
            }

            #region Move gifs to the appDataFolder

            // The report refers to these images by bare file name, so they are copied from the
            // install location returned by Win32Helper.GetSPALocation into the report's folder.
            // Passing true overwrites copies from earlier runs.
            var gifs = new List<string> {"red.gif", "yellow.gif", "green.gif", "justified.png"};
            gifs.ForEach(p =>
            {
                var spaLocation = Win32Helper.GetSPALocation();
                File.Copy(Path.Combine(spaLocation, p), Path.Combine(folder, p), true);
            });

            #endregion

            // Loading the file passes through WebBrowserResults_Navigating, which allows it
            // because the path contains .html and does not start with data.
            WebBrowserResults.Source = new Uri(filename);

            // Print and Copy call script inside the loaded page, so they are enabled only once a
            // report exists.
            buttonPrint.IsEnabled = true;
            buttonCopyToClipboard.IsEnabled = true;
        }

        /// <summary>
        /// Writes one bordered table of tasks: the HTML-encoded name, ID, stripped unique ID and
        /// finish date as MM/dd/yyyy, in the dictionary's enumeration order. The dictionary keys
        /// are not shown in the table; the navigation handler passes those keys to the task
        /// provider as the filter list.
        /// </summary>
        private void drawTable(StringBuilder sb, Dictionary<string, IBelrovelTask> tasks)
        {
            sb.AppendLine(
                "<table width=\"90%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
            sb.AppendLine(
                "<tr><td><strong>Task</strong></td><td align=\"center\"><strong>ID</strong></td><td align=\"center\"><strong>UID</strong></td><td><strong>Finish</strong></td></tr>");

            foreach (var task in tasks.Values)
            {
                sb.AppendLine("<tr>");
                sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.Name) + "</td>");
                sb.AppendLine("<td align=\"center\">" + task.ID + "</td>");
                sb.AppendLine("<td align=\"center\">" + task.StrippedUniqueID() + "</td>");

                var finish = task.Finish;
                sb.AppendLine("<td>" +
                              finish.ToString("MM/dd/yyyy") +
                              "</td>");
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");
        }

        /// <summary>
        /// Writes a table of justified tasks with their name, stripped unique ID and encoded
        /// justification text. The header adds the justification field name in parentheses when one
        /// is given. The header row and the closing tag are written only for a non-empty
        /// dictionary, so an empty one adds nothing.
        /// </summary>
        private void drawJustificationTable(StringBuilder sb, Dictionary<string, IBelrovelTask> tasks,
            string justificationField)
        {
            if (tasks.Count > 0)
            {
                sb.AppendLine(
                    "<table width=\"90%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>" +
                              "<td><strong>Task</strong></td>" +
                              "<td align=\"center\"><strong>UID</strong></td>" +
                              "<td><strong>Justification" +
                              (string.IsNullOrEmpty(justificationField) ? "" :
                               " (" + WebUtility.HtmlEncode(justificationField) + ")") + "</strong></td></tr>");
            }

            foreach (var task in tasks.Values)
            {
                sb.AppendLine("<tr>");
                sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.Name) + "</td>");
                sb.AppendLine("<td align=\"center\">" + task.StrippedUniqueID() + "</td>");
                sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.JustificationText) + "</td>");
                sb.AppendLine("</tr>");
            }
            if (tasks.Count > 0)
            {
                sb.AppendLine("</table>");
            }
        }

        /// <summary>
        /// Percentage with two decimals. For example, 3.456 gives 3.46%.
        /// </summary>
        private string FormatScore(float val)
        {
            return FormatScore(val, true, "f2");
        }

        /// <summary>
        /// Two decimals, with or without a percent sign.
        /// </summary>
        private string FormatScore(float val, bool percentage)
        {
            return FormatScore(val, percentage, "f2");
        }

        /// <summary>
        /// Formats a score with the given specifier and an optional percent sign. A value that
        /// fails IsANumber prints as Overflow and sets hadOverflowScore, which adds the overflow
        /// explanation at the end of the report. Scores printed with ToString directly skip this
        /// check. For example, 0.9712 with false and f3 gives 0.971.
        /// </summary>
        private string FormatScore(float val, bool percentage, string formatSpecifier)
        {
            string retVal = "Overflow";
            if (val.IsANumber())
            {
                retVal = val.ToString(formatSpecifier);
                if (percentage)
                {
                    retVal += "%";
                }
            }
            else
            {
                hadOverflowScore = true;
            }
            return retVal;
        }

        /// <summary>
        /// Calls the printPage function written into the report's head.
        /// </summary>
        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserResults.InvokeScript("printPage");
        }

        /// <summary>
        /// Calls copy_to_clipboard in the report page, which selects everything, copies it and
        /// clears the selection.
        /// </summary>
        private void buttonCopyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            WebBrowserResults.InvokeScript("copy_to_clipboard");
        }

        /// <summary>
        /// Opens the tool's help page from the local install folder. Any exception from locating or
        /// showing it is caught, so it does not leave the click handler.
        /// </summary>
        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string helpFile = Win32Helper.GetLocalPath(@"help\tools\14ptassessment\default.htm");
                System.Windows.Forms.Help.ShowHelp(null, helpFile);
            }
            catch (Exception ex)
            {
                ex.ToFormattedExceptionString();
            }
        }

        #endregion

        /// <summary>
        /// Saves the selected window size to the application settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Position and size are stored as System.Drawing types and truncated to whole pixels.
            // LoadWindowSettings reads the same setting names back on the next load.
            Properties.Settings.Default.DMCA_WinPosition = new System.Drawing.Point((int)Left, (int)Top);
            Properties.Settings.Default.DCMA_WinSize = new System.Drawing.Size((int)Width, (int)Height);

            Properties.Settings.Default.DCMA_WinMaximized = WindowState == WindowState.Maximized;

            // yes the below sucks, but we can't serialize KeyValueCollections, so this is
            // the only way to do it.. *sigh*
            Properties.Settings.Default.DCMAHistory = new ProjectHistoryList
                                                          {
                                                              HistoryItems = projectHistoryControl.GetMRU()
                                                          };
            Properties.Settings.Default.DCMAAutoCalcCPLI = (bool)checkBoxAutoCalculateCPLI.IsChecked;
            if (Properties.Settings.Default.DCMAAutoCalcCPLI)
            {
                //CalculateBci() is not finished yet, set this to false
                Properties.Settings.Default.DCMAAutoCalcCPLI = false;
            }
            // Save persists every changed setting, including the recent-projects list rebuilt from
            // the control.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The LOE and planning radio buttons save on Click. Click is not raised when IsChecked is
        /// set from code, whereas the Checked handlers further down run in both cases.
        /// </summary>
        private void radioButtonLOENotIdentified_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void radioButtonLOECustomFlag_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void radioButtonLOECustomTextField_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void radioButtonLOEFilter_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        /// <summary>
        /// Handles every navigation in the report browser. A null URI, used to clear the display,
        /// is allowed. The CPLI help anchor opens a PDF outside the browser. Anything that is
        /// neither a data URI nor an .htm or .html address is blocked. Ordinary report pages load
        /// normally. Data URIs carry a metric code that becomes a task filter, and that navigation
        /// is cancelled so the report stays shown.
        /// </summary>
        private void WebBrowserResults_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            log.WriteLogLine(LogType.Info, "14pt Analysis: Navigation requested");
            if (e.Uri == null)
            {
                log.WriteLogLine(LogType.Info, "14pt Analysis: e.Uri is null");
                e.Cancel = false;
            }
            else
            {
                Uri uri = e.Uri;
                string url = uri.OriginalString;
                log.WriteLogLine(LogType.Info, "uri.OriginalString: " + url);

                // the CPLI "Constraint Method" link opens the help document
                if (url.EndsWith("opencplihelp"))
                {
                    // show the CPLI constraint method document
                    string location = appDataFolder + "\\CPLI_Constraint_Method.pdf";
                    // Process.Start hands the PDF in appDataFolder to the program associated with
                    // .pdf files.
                    System.Diagnostics.Process.Start(location);

                    e.Cancel = true;
                    return;
                }
                // check to make sure it's not some other url request
                if (!url.StartsWith("data") &&
                    !url.Contains(".html") && !url.Contains(".htm"))
                {
                    log.WriteLogLine(LogType.Info,
                        "this is not a good Url, does not start with data and does not contain .html");
                    e.Cancel = true;
                    return;
                }
                // Only addresses that contain .htm or .html reach this point, such as the report
                // file itself.
                if (!url.StartsWith("data"))
                {
                    log.WriteLogLine(LogType.Info,
                        "does not start with data, so allow navigation to proceed as normal.");
                    e.Cancel = false;
                    return;
                }

                // Strips the 29-character prefix "data:text/html;charset=utf-8," used by every
                // report link. For example, "data:text/html;charset=utf-8,9fj" yields 9fj, the
                // justified invalid forecast dates list.
                string metr = url.Substring(29);
                log.WriteLogLine(LogType.Info, "Metric: " + metr);
                List<string> uids;
                // Each code selects one task dictionary from the last run. A trailing j selects
                // the justified list, 9f and 9a the two invalid date lists, and 14t and 14r the
                // two BEI lists. Any other code, including 12 or 13, yields an empty list. Only
                // the dictionary keys are passed on.
                switch (metr)
                {
                    case "1":
                        uids = dcmaTool.GetMissingLogicTasks().Select(p => p.Key).ToList();
                        break;
                    case "1j":
                        uids = dcmaTool.GetMissingLogicJustified().Select(p => p.Key).ToList();
                        break;
                    case "2":
                        uids = dcmaTool.GetHaveLeadTasks().Select(p => p.Key).ToList();
                        break;
                    case "2j":
                        uids = dcmaTool.GetLeadJustified().Select(p => p.Key).ToList();
                        break;
                    case "3":
                        uids = dcmaTool.GetHaveLagTasks().Select(p => p.Key).ToList();
                        break;
                    case "3j":
                        uids = dcmaTool.GetLagJustified().Select(p => p.Key).ToList();
                        break;
                    case "4":
                        uids = dcmaTool.GetRelTypeTasks().Select(p => p.Key).ToList();
                        break;
                    case "4j":
                        uids = dcmaTool.GetRelTypeJustified().Select(p => p.Key).ToList();
                        break;
                    case "5":
                        uids = dcmaTool.GetHardConstraintTasks().Select(p => p.Key).ToList();
                        break;
                    case "5j":
                        uids = dcmaTool.GetHardConstraintJustified().Select(p => p.Key).ToList();
                        break;
                    case "6":
                        uids = dcmaTool.GetHighFloatTasks().Select(p => p.Key).ToList();
                        break;
                    case "6j":
                        uids = dcmaTool.GetHighFloatJustified().Select(p => p.Key).ToList();
                        break;
                    case "7":
                        uids = dcmaTool.GetNegativeFloatTasks().Select(p => p.Key).ToList();
                        break;
                    case "7j":
                        uids = dcmaTool.GetNegativeFloatJustified().Select(p => p.Key).ToList();
                        break;
                    case "8":
                        uids = dcmaTool.GetHighDurationTasks().Select(p => p.Key).ToList();
                        break;
                    case "8j":
                        uids = dcmaTool.GetHighDurationJustified().Select(p => p.Key).ToList();
                        break;
                    case "9f":
                        uids = dcmaTool.GetInvalidForecastDateTasks().Select(p => p.Key).ToList();
                        break;
                    case "9fj":
                        uids = dcmaTool.GetInvalidForecastDatesJustified().Select(p => p.Key).ToList();
                        break;
                    case "9a":
                        uids = dcmaTool.GetInvalidActualDateTasks().Select(p => p.Key).ToList();
                        break;
                    case "9aj":
                        uids = dcmaTool.GetInvalidActualDatesJustified().Select(p => p.Key).ToList();
                        break;
                    case "10":
                        uids = dcmaTool.GetNoAssignedResourcesTasks().Select(p => p.Key).ToList();
                        break;
                    case "10j":
                        uids = dcmaTool.GetResourcesJustified().Select(p => p.Key).ToList();
                        break;
                    case "11":
                        uids = dcmaTool.GetMissedTasks().Select(p => p.Key).ToList();
                        break;
                    case "11j":
                        uids = dcmaTool.GetMissedJustified().Select(p => p.Key).ToList();
                        break;
                    case "13j":
                        uids = dcmaTool.GetCPLIJustified().Select(p => p.Key).ToList();
                        break;
                    case "14t":
                        uids = dcmaTool.GetTraditionalBEITasks().Select(p => p.Key).ToList();
                        break;
                    case "14r":
                        uids = dcmaTool.GetRevisedBEITasks().Select(p => p.Key).ToList();
                        break;
                    case "14j":
                        uids = dcmaTool.GetBEIJustified().Select(p => p.Key).ToList();
                        break;
                    default:
                        uids = new List<string>();
                        break;
                }

                try
                {
                    // The provider is looked up by lastProviderId, the one whose lists were last
                    // loaded for the selected project. If it is found, its active project is first
                    // set to the first file of the selected project set, and then the filter runs
                    // on the gathered keys.
                    var taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(lastProviderId);
                    if (taskProvider != null)
                    {
                        taskProvider.SetActiveProject(projectHistoryControl.SelectedProject.ToProjectSetItem().ProjectFiles[0].CreateProjectItemData());
                        taskProvider.PerformFilterOnTasks(uids, false, "");
                    }

                    Cursor = Cursors.Wait;
                    log.WriteLogLine(LogType.Info, "14 pt Analysis: Performing filter on tasks");
                    // Cancelling keeps the browser on the report; the effect of the click is the
                    // filter applied in the project.
                    e.Cancel = true;
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Choosing a date range fills an empty end date with today, so the saved settings never
        /// hold an empty custom range.
        /// </summary>
        private void radioButtonDateRange_Checked(object sender, RoutedEventArgs e)
        {
            if (dateTimePickerDPPTo.Value == null)
            {
                dateTimePickerDPPTo.Value = DateTime.Today;
            }
            UpdateProjectSettingsHistory();
        }

        /// <summary>
        /// Choosing the flag mapping selects the first field when none is selected, so a field
        /// definition exists when the settings are saved or analyzed. The text-field and filter
        /// handlers below do the same for their lists.
        /// </summary>
        private void radioButtonLOECustomFlag_Checked(object sender, RoutedEventArgs e)
        {
            if (comboBoxLOEFlagField.SelectedIndex < 0)
            {
                comboBoxLOEFlagField.SelectedIndex = 0;
            }
            UpdateProjectSettingsHistory();
        }

        private void radioButtonLOECustomTextField_Checked(object sender, RoutedEventArgs e)
        {
            if (comboBoxLOETextFieldName.SelectedIndex < 0)
            {
                comboBoxLOETextFieldName.SelectedIndex = 0;
            }
            UpdateProjectSettingsHistory();
        }

        private void radioButtonLOEFilter_Checked(object sender, RoutedEventArgs e)
        {
            if (comboBoxLOEFilterName.SelectedIndex < 0)
            {
                comboBoxLOEFilterName.SelectedIndex = 0;
            }
            UpdateProjectSettingsHistory();
        }

        #region Persist Project Settings History

        /// <summary>
        /// Applies the saved window size, position and maximized state, which Window_Closing
        /// writes.
        /// </summary>
        private void LoadWindowSettings()
        {
            System.Drawing.Size s = Properties.Settings.Default.DCMA_WinSize;
            Width = s.Width;
            Height = s.Height;
            System.Drawing.Point pt = Properties.Settings.Default.DMCA_WinPosition;
            Left = pt.X;
            Top = pt.Y;
            WindowState = Properties.Settings.Default.DCMA_WinMaximized
                              ? System.Windows.WindowState.Maximized
                              : System.Windows.WindowState.Normal;
        }

        /// <summary>
        /// Writes the current choices into the history entry of the selected project, keyed by its
        /// FriendlyName, and saves the whole history to disk; an unknown name gets a new entry.
        /// While preventSettingsHistoryUpdates is set it only refreshes the combo box states.
        /// Without a selected project nothing is stored. Every LOE, planning and CPLI handler calls
        /// it, so each change is saved at once.
        /// </summary>
        private void UpdateProjectSettingsHistory()
        {
            if (preventSettingsHistoryUpdates)
            {
                UpdateControls();
                return;
            }
            // Try to update the selected project's history.
            var selectedHistoryItem = projectHistoryControl.SelectedProject;
            if (selectedHistoryItem != null)
            {
                // Values are gathered the same way buttonAnalyze_Click gathers them, so a restored
                // entry matches what Analyze would send.
                CriteriaFieldDefinition setting = null;

                if ((bool)radioButtonLOECustomTextField.IsChecked)
                {
                    setting = comboBoxLOETextFieldName.SelectedItem as CriteriaFieldDefinition;
                }
                if ((bool)radioButtonLOECustomFlag.IsChecked)
                {
                    setting = comboBoxLOEFlagField.SelectedItem as CriteriaFieldDefinition;
                }

                string filterName = "";

                if (comboBoxLOEFilterName.SelectedItem != null)
                {
                    filterName = comboBoxLOEFilterName.SelectedItem.ToString();
                }

                DateTime dt = DateTime.MaxValue;

                DetailPlanningPeriod planningPeriod = DetailPlanningPeriod.NoPlanningPeriod;
                if ((bool)radioButtonDDP.IsChecked)
                {
                    planningPeriod = DetailPlanningPeriod.SixMonthsFromStatus;
                }
                if ((bool)radioButtonDateRange.IsChecked)
                {
                    planningPeriod = DetailPlanningPeriod.CustomDateRange;
                    dt = dateTimePickerDPPTo.Value ?? DateTime.MaxValue;
                }

                var autoCalculateCPLI = checkBoxAutoCalculateCPLI.IsChecked == true;
                var ignoreConstraints = checkboxIgnoreConstraints.IsChecked == true;

                // Now get and update the project's settings in the MRU.
                string key = selectedHistoryItem.FriendlyName;
                // An existing entry is reused, so fields not set here keep their earlier values,
                // and the entry is then stored back under the same key.
                DCMASettings selectedProjectSettings = ProjectSettingsHistory.ContainsKey(key) ?
                    ProjectSettingsHistory[key] : new DCMASettings();

                // save back to the control
                selectedProjectSettings.ApplicationFolder = appDataFolder;
                selectedProjectSettings.LOEMappingRelationship = GetRelationshipMapping();
                selectedProjectSettings.LOEFieldDefinition = setting;
                selectedProjectSettings.LOEFilterName = filterName;
                selectedProjectSettings.LOEFieldValue = textBoxLOETextFieldValue.Text;
                selectedProjectSettings.ProjectItem = selectedHistoryItem.ToProjectSetItem();
                selectedProjectSettings.PlanningPeriod = planningPeriod;
                selectedProjectSettings.DetailPeriodEndDate = dt;
                selectedProjectSettings.AutoCalculateCPLI = autoCalculateCPLI;
                selectedProjectSettings.IgnoreConstraints = ignoreConstraints;
                ProjectSettingsHistory[key] = selectedProjectSettings;

                // Save changes to file.
                SaveProjectSettingsHistory();
            }
            UpdateControls();
        }

        /// <summary>
        /// Serializes the whole history dictionary with DataContractSerializer into the settings
        /// file under Globals.FullAppDataFolder. FileMode.Create replaces any earlier file.
        /// </summary>
        private void SaveProjectSettingsHistory()
        {
            var ser = new DataContractSerializer(ProjectSettingsHistory.GetType());
            var location = Path.Combine(Globals.FullAppDataFolder, CONFIG_FILENAME);

            using (FileStream writer = File.Open(location, FileMode.Create))
            {
                ser.WriteObject(writer, ProjectSettingsHistory);
            }
        }

        /// <summary>
        /// Replaces the in-memory history with the contents of the settings file. Without a file in
        /// either folder, the history stays empty. A SerializationException is swallowed, while
        /// other exceptions, such as an IOException from File.Open, pass to the caller.
        /// </summary>
        private void LoadProjectSettingsHistory()
        {
            ProjectSettingsHistory.Clear();

            // first see if there's a settings file in the User's Library folder,
            // if not, then use the one from the app data folder, which contains the
            // last "known good" settings. This fixes issues with user's not being able to 
            // write to their Library folders.
            var location = Path.Combine(Globals.AppDataFolder, CONFIG_FILENAME);
            if (!File.Exists(location))
            {
                location = Path.Combine(Globals.FullAppDataFolder, CONFIG_FILENAME);
            }
            
            if (!File.Exists(location))
            {
                return;
            }

            // Guards against saves triggered during loading. The finally block clears the flag on
            // every path out of the try.
            preventSettingsHistoryUpdates = true;
            try
            {
                var ser = new DataContractSerializer(ProjectSettingsHistory.GetType());
                using (FileStream writer = File.Open(location, FileMode.Open, FileAccess.Read))
                {
                    // A damaged or incompatible file makes ReadObject throw, and the history then
                    // stays empty.
                    var loadedData = (Dictionary<string, DCMASettings>)ser.ReadObject(writer);
                    if (loadedData != null)
                    {
                        foreach (var entry in loadedData)
                        {
                            ProjectSettingsHistory[entry.Key] = entry.Value;
                        }
                    }
                }
            }
            catch (SerializationException)
            {
                // The history stays empty, as when no settings file exists.
            }
            finally
            {
                preventSettingsHistoryUpdates = false;
            }
        }

        /// <summary>
        /// Pushes the saved settings of the selected project back into the controls. Setting
        /// IsChecked raises the Checked handlers, which call UpdateProjectSettingsHistory, and the
        /// guard flag turns those calls into plain UpdateControls calls so restoring does not
        /// overwrite the entry. A project without an entry keeps whatever the controls showed
        /// before.
        /// </summary>
        private void RetrieveProjectSettingsHistory()
        {
            if (projectHistoryControl.SelectedProject == null)
            {
                UpdateControls();
                return;
            }
            preventSettingsHistoryUpdates = true;
            var key = projectHistoryControl.SelectedProject.FriendlyName;

            if (ProjectSettingsHistory.ContainsKey(key))
            {
                var settings = ProjectSettingsHistory[key];
                switch (settings.LOEMappingRelationship)
                {
                    case MappingRelationship.NotIdentified:
                        radioButtonLOENotIdentified.IsChecked = true;
                        break;
                    case MappingRelationship.StandardBoolean:
                        radioButtonLOECustomFlag.IsChecked = true;
                        // Field lists are matched by CriteriaFieldDefinition Name. When no item
                        // matches, the earlier selection stays, which the Checked handler sets to
                        // the first item if nothing was selected.
                        for (int i = 0; i < comboBoxLOEFlagField.Items.Count; ++i)
                        {
                            if (((CriteriaFieldDefinition)comboBoxLOEFlagField.Items[i]).Name == settings.LOEFieldDefinition.Name)
                            {
                                comboBoxLOEFlagField.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case MappingRelationship.StandardDuration:
                        radioButtonLOECustomTextField.IsChecked = true;
                        for (int i = 0; i < comboBoxLOETextFieldName.Items.Count; ++i)
                        {
                            if (((CriteriaFieldDefinition)comboBoxLOETextFieldName.Items[i]).Name == settings.LOEFieldDefinition.Name)
                            {
                                comboBoxLOETextFieldName.SelectedIndex = i;
                                break;
                            }
                        }
                        textBoxLOETextFieldValue.Text = settings.LOEFieldValue;
                        break;
                    case MappingRelationship.Filter:
                        radioButtonLOEFilter.IsChecked = true;
                        // The filter name is restored through SelectedValue, which selects the
                        // list item with that value.
                        comboBoxLOEFilterName.SelectedValue = settings.LOEFilterName;
                        break;
                }
                switch (settings.PlanningPeriod)
                {
                    case DetailPlanningPeriod.NoPlanningPeriod:
                        radioButtonNoDetailPeriod.IsChecked = true;
                        break;
                    case DetailPlanningPeriod.SixMonthsFromStatus:
                        radioButtonDDP.IsChecked = true;
                        break;
                    case DetailPlanningPeriod.CustomDateRange:
                        radioButtonDateRange.IsChecked = true;
                        dateTimePickerDPPTo.Value = settings.DetailPeriodEndDate;
                        break;
                }
                checkBoxAutoCalculateCPLI.IsChecked = settings.AutoCalculateCPLI;
                checkboxIgnoreConstraints.IsChecked = settings.IgnoreConstraints;
            }
            UpdateControls();
            // Cleared only after UpdateControls, and only on this path. The early return above
            // never sets the flag.
            preventSettingsHistoryUpdates = false;
        }

        private void radioButtonNoDetailPeriod_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void radioButtonDDP_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void radioButtonDateRange_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void checkBoxAutoCalculateCPLI_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void checkboxIgnoreConstraints_Click(object sender, RoutedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void dateTimePickerDPPTo_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
        {
            UpdateProjectSettingsHistory();
        }

        /// <summary>
        /// Each keystroke in the LOE value box saves the history, so the settings file is rewritten
        /// on every change to the text.
        /// </summary>
        private void textBoxLOETextFieldValue_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void comboBoxLOETextFieldName_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void comboBoxLOEFlagField_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }

        private void comboBoxLOEFilterName_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateProjectSettingsHistory();
        }
        #endregion
    }
}
