/*
 * A window that lets the user pick a project from a history list and search it for circular
 * dependency chains on a BackgroundWorkerEx. It reports progress as text in a textbox, then writes
 * an HTML report and shows it in an embedded browser. Begin swaps the button's click handler to
 * Cancel and starts the worker. FindCircularDependencies extracts tasks, builds successor and
 * predecessor tables with ToolUtils, and trims and searches them with CircularDependencyUtils. It
 * stores any exception in lastError instead of throwing. The completion handler shows the error, a
 * cancel notice or the report, and then swaps the handler back. Clicking a chain link in the
 * report goes through the Navigating handler to filter, which asks the project's task provider to
 * filter on that chain's tasks.
 */
namespace SPA.Tools
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Navigation;
    using System.Web;
    using System.Web.Security;
    using System.IO;
    using SPACommon;
    using SPACommon.Interfaces.TaskCache;
    using SPACommon.Objects;
    using SPAInternal;
    using SPAInternal.Controls;
    using SPAInternal.Objects;
    using Win32Helper = SPAInternal.Win32Helper;

    /// <summary>
    /// Interaction logic for CircularDependencyChecker.xaml
    /// </summary>
    public partial class CircularDependencyChecker : Window
    {
        #region Private Declarations
        private object missing = Type.Missing;
        private string appDataFolder;
        private string appName;
        private SPLog log;
        /// <summary>
        /// Filled on the worker thread by ToolUtils.buildSuccessors and passed to
        /// CircularDependencyUtils with the predecessor table.
        /// </summary>
        private Dictionary<string, List<string>> successors;
        private Dictionary<string, List<string>> predecessors;
        /// <summary>
        /// Null until task extraction succeeds and both tables are built. buildReport treats null
        /// as the signal to print lastTaskExtractionError instead of chains, and ProgressChanged
        /// reads TotalNodes only when it is set.
        /// </summary>
        private CircularDependencyUtils depUtils;
        /// <summary>
        /// Set by the first cancel click and cleared by Begin, so StopImmediately is requested at
        /// most once per run.
        /// </summary>
        private bool cancelling;
        /// <summary>
        /// A new worker is created for each run; UpdateProgress does nothing while this is still
        /// null.
        /// </summary>
        private BackgroundWorkerEx backgroundWorker;
        /// <summary>
        /// Replaced during each run by the first ProjectInformation the extractor returns; the
        /// report header prints its ProjectName.
        /// </summary>
        ProjectInformation projectInfo = new ProjectInformation();
        /// <summary>
        /// Non-empty only when FindCircularDependencies caught an exception. The completion handler
        /// shows it in place of a report and then clears it.
        /// </summary>
        private string lastError = "";
        /// <summary>
        /// Set only when ExtractTasks returns false; buildReport prints it when depUtils is null.
        /// </summary>
        private string lastTaskExtractionError = "";

        /// <summary>
        /// The first task list from extraction; getTaskDictFromPath and filter map chain ids back
        /// to these tasks.
        /// </summary>
        private List<IBelrovelTask> tasks;
        /// <summary>
        /// Captured when Begin is clicked, so filter acts on the project that was checked even if
        /// the history selection changes afterwards.
        /// </summary>
        private ProjectSetItem selectedProjectSet;
        #endregion

        #region Constructors
        public CircularDependencyChecker(string appDataFolder, string appName)
        {
            this.appDataFolder = appDataFolder;
            this.appName = appName;

            // Owner is assigned before InitializeComponent so the window opens tied to the
            // application's main window.
            this.Owner = Application.Current.MainWindow;

            InitializeComponent();
        }
        #endregion

        #region Events
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadWindowSettings();
            
            // Print and Copy call scripts inside the generated report page, so they stay disabled
            // until a report has loaded.
            buttonPrint.IsEnabled = false;
            buttonCopyToClipboard.IsEnabled = false;


            this.log = new SPLog(appDataFolder, "dc.log", LogType.ApplicationLog);
            
            // On first use the saved history is null; an empty list is created so LoadMRU always
            // receives one.
            if (global::SPA.Tools.Properties.Settings.Default.CircularHistory == null)
            {
                global::SPA.Tools.Properties.Settings.Default.CircularHistory = new ProjectHistoryList();
            }
            this.projectHistoryControl.LoadMRU(global::SPA.Tools.Properties.Settings.Default.CircularHistory.HistoryItems);
            this.Activate();
            
            this.lastError = "";
        }

        private void buttonCancelCheck_Click(object sender, RoutedEventArgs e)
        {
            // Acts only once per run: the worker must be busy, no cancellation already pending,
            // and no earlier cancel click recorded.
            if (this.backgroundWorker.IsBusy && !backgroundWorker.CancellationPending && !this.cancelling)
            {
                this.cancelling = true;
                Globals.Log.WriteLogLine(LogType.ApplicationLog, "Cancel clicked during Circular Dependency calculation");
                
                this.backgroundWorker.StopImmediately();
            }
        }

        private void buttonBeginCheck_Click(object sender, RoutedEventArgs e)
        {
            // Per-run state is reset here. depUtils must be null at the start so ProgressChanged
            // does not show the previous run's node count.
            this.cancelling = false;
            this.depUtils = null;
            this.textBoxProgress.Text = "";
            this.animatedProgressBar1.Value = 0;
            // Begin is enabled only while a project is selected (see
            // projectHistoryControl_SelectedItemChanged), so SelectedProject is not null here.
            this.selectedProjectSet = this.projectHistoryControl.SelectedProject.ToProjectSetItem();

            // The same button becomes Cancel while the worker runs.
            // backgroundWorker_RunWorkerCompleted swaps the handlers back in every outcome.
            this.buttonBeginCheck.Click -= this.buttonBeginCheck_Click;
            this.buttonBeginCheck.Click += this.buttonCancelCheck_Click;
            this.buttonBeginCheck.Content = "Cancel";
            
            this.backgroundWorker = new BackgroundWorkerEx();
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += this.backgroundWorker_DoWork;
            this.backgroundWorker.RunWorkerCompleted += this.backgroundWorker_RunWorkerCompleted;
            this.backgroundWorker.ProgressChanged += this.backgroundWorker_ProgressChanged;
            // The project item travels as the worker argument; DoWork casts it back with as, which
            // gives null for any other type.
            this.backgroundWorker.RunWorkerAsync(this.projectHistoryControl.SelectedProject.ToProjectSetItem());
        }

        /// <summary>
        /// This runs off the UI thread. FindCircularDependencies catches its own exceptions and
        /// records them in lastError, so e.Error stays null and the completion handler checks
        /// lastError instead.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null here flows into FindCircularDependencies. Any resulting exception is caught
            // there and reported through lastError.
            ProjectSetItem projectItem = e.Argument as ProjectSetItem;

            this.FindCircularDependencies(projectItem);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Once cancellation is pending, late progress reports are dropped so nothing is
            // appended after the cancel.
            if (!this.backgroundWorker.CancellationPending)
            {
                if (e.UserState != null && e.UserState.ToString().Length > 0)
                {
                    // So we don't append "{null}" as the string if none is specifed
                    string message = e.UserState.ToString();

                    // Each message ends on its own line. For example, "Extracting tasks, please
                    // wait..." gets "\r\n" added, while "Building successor table . . ." + NewLine
                    // is left as it is.
                    if (!message.EndsWith(Environment.NewLine))
                        message = message + "\r\n";

                    this.textBoxProgress.AppendText(message);
                    this.textBoxProgress.ScrollToEnd();
                }

                // UpdateProgress(-1, text) adds text without moving the bar, and 0 is also
                // ignored, so the bar never goes back to zero within a run.
                if (e.ProgressPercentage > 0)
                    this.animatedProgressBar1.Value = e.ProgressPercentage;

                if (this.depUtils != null)
                {
                    // Content is only reassigned when the node count text has changed.
                    if (this.LabelNodesText.Content.ToString() != this.depUtils.TotalNodes.ToString())
                        this.LabelNodesText.Content = this.depUtils.TotalNodes.ToString();
                }
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool abort = false;

            // An exception in FindCircularDependencies skips the report and the button resets
            // entirely, and only the error text is shown.
            if (this.lastError.Length > 0)
            {
                abort = true;
                this.textBoxProgress.AppendText(this.lastError);
            }

            if (!abort)
            {
                // No error was recorded, so the run either finished or was cancelled. Only a
                // finished run builds and shows the report.
                if (!e.Cancelled)
                {
                    // buildReport returns an empty string when writing the file fails, so the
                    // results view and buttons are only updated when a path comes back.
                    string reportPath = this.buildReport();
                    if (reportPath.Length > 0)
                    {
                        this.WebBrowserResults.Source = new Uri(reportPath);
                        this.buttonPrint.IsEnabled = true;
                        this.buttonCopyToClipboard.IsEnabled = true;
                    }
                    
                    // Refreshes the node count once more in case the last progress report came
                    // before TotalNodes was set.
                    if(this.depUtils != null)
                        this.LabelNodesText.Content = this.depUtils.TotalNodes.ToString();
                }
                else
                {
                    this.buttonCopyToClipboard.IsEnabled = false;
                    this.buttonPrint.IsEnabled = false;
                    this.textBoxProgress.AppendText("Cancelled" + Environment.NewLine);
                    // Clears the browser. WebBrowserResults_Navigating lets a null Uri through so
                    // this navigation is not cancelled.
                    this.WebBrowserResults.Navigate((Uri)null);
                }
            }

            // Runs after all three outcomes (error, cancel, success), so the button is always back
            // to Begin Check before the next click.
            this.buttonBeginCheck.Click += this.buttonBeginCheck_Click;
            this.buttonBeginCheck.Click -= this.buttonCancelCheck_Click;
            this.buttonBeginCheck.Content = "Begin Check";

            // Cleared here so the next run starts with no error recorded; Window_Loaded also
            // clears it.
            this.lastError = "";
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Runs on the worker thread and reports progress at 1, 10, 20, 30, 40, 50, 80 and 100
        /// percent. It writes tasks, successors, predecessors, depUtils, projectInfo and the error
        /// fields, which the UI thread reads after completion. Every exception is caught, so the
        /// worker always completes without an Error set.
        /// </summary>
        private void FindCircularDependencies(ProjectSetItem projectItem)
        {
            try
            {
                UpdateProgress(1, "Extracting tasks, please wait.  (Note if this is a Project file, you may need to close any prompts displayed by Microsoft Project now).");

                TaskAbstracter taskAbstracter = new TaskAbstracter();

                // Only the first entry of the returned dictionary is kept; FirstOrDefault yields
                // null when it is empty.
                this.projectInfo = taskAbstracter.GetProjectInformation(projectItem).Values.FirstOrDefault();
                // Extraction errors go to lastTaskExtractionError, and the report shows them
                // because depUtils stays null.
                string extractionErrors = "";

                // Subscribed before ExtractTasks so each task's status line reaches the progress
                // box as it is extracted.
                taskAbstracter.TaskExtractionEvent += TaskExtractionUpdate;
                Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksDict = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
                Dictionary<string, ProjectInformation> projectInfoList = new Dictionary<string, ProjectInformation>();
                
                // One project item is passed, so only the first task list in tasksDict is used.
                if (taskAbstracter.ExtractTasks(tasksDict, projectInfoList, new List<ProjectSetItem>() {projectItem}))
                {
                    this.tasks = tasksDict.Values.FirstOrDefault();
                }
                else
                {
                    // Errors are joined with a trailing space each. For example, ErrorList ["A",
                    // "B"] becomes "A B ". The early return leaves depUtils null, so the report
                    // shows this text.
                    taskAbstracter.ErrorList.ForEach(p => extractionErrors += p + " ");
                    this.lastTaskExtractionError = extractionErrors;
                    return;
                }

                UpdateProgress(10, DateTime.Now + Environment.NewLine);
                UpdateProgress(10, "Building successor table . . ." + Environment.NewLine);

                ToolUtils utils = new ToolUtils(this.tasks, false, this.appDataFolder);
                utils.buildData();
                this.successors = utils.buildSuccessors();
                
                
                // The node count is read from ToolUtils after both buildData and buildSuccessors
                // have run.
                int totalNodes = utils.TotalNodes;

                UpdateProgress(20, "Building Predecessor table . . ." + Environment.NewLine);
                this.predecessors = utils.buildPredecessors();
                UpdateProgress(30, "Building Predecessor table . . ." + Environment.NewLine);

                // Assigned before trimming so ProgressChanged can show TotalNodes while the search
                // runs. The worker is passed in along with both tables.
                this.depUtils = new CircularDependencyUtils(this.successors, this.predecessors, this.backgroundWorker);
                this.depUtils.trimEntryNodes();
                UpdateProgress(40);

                this.depUtils.trimExitNodes();
                UpdateProgress(50);

                // With zero nodes, findChains is skipped and depUtils keeps its own TotalNodes;
                // the nonzero count is copied in only on the other branch.
                if (totalNodes == 0)
                {
                    UpdateProgress(-1, "There are no circular dependency chains in the project." + Environment.NewLine);
                }
                else
                {
                    this.depUtils.TotalNodes = totalNodes;
                    this.depUtils.findChains(utils);
                }

                UpdateProgress(80);

                UpdateProgress(100);

                // -1 adds the finish time and completion message without moving the bar, which is
                // already at 100.
                UpdateProgress(-1, DateTime.Now + Environment.NewLine);
                UpdateProgress(-1, "Job Complete." + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // The full formatted exception goes to the error log; the shorter form from
                // ToFormattedExceptionString(false) is what the user sees in the progress box.
                Globals.Log.WriteLogLine(LogType.ErrorLog, ex.ToFormattedExceptionString());
                this.lastError = ex.ToFormattedExceptionString(false);
            }
        }

        void TaskExtractionUpdate(object sender, TaskExtractionArgs e)
        {
            // Only events for an extracted task are shown, and at 1 percent, so the bar stays at
            // its start during extraction.
            if(e.TaskExtracted)
                UpdateProgress(1, e.StatusText);
        }

        /// <summary>
        /// Builds an XHTML page: head scripts used by the Print and Copy buttons, a style block, a
        /// header with the date and project name, then one linked heading and table per chain, or
        /// the extraction errors when depUtils is null. It returns writeFile's result, which is the
        /// file path, or an empty string when writing failed.
        /// </summary>
        private string buildReport()
        {
            StringBuilder reportWriter = new StringBuilder();

            string date = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();

            reportWriter.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            reportWriter.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            reportWriter.AppendLine("<head>");
            reportWriter.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            reportWriter.AppendLine("<title>Belrovel Project Analyzer - Circular Dependency Checker</title>");

            // printPage and copy_to_clipboard are the names buttonPrint_Click and
            // buttonCopyToClipboard_Click invoke, so they must keep these names.
            reportWriter.AppendLine("<script type=\"text/javascript\"> ");
            reportWriter.AppendLine("function printPage() { window.print(); } ");
            reportWriter.AppendLine("function copy_to_clipboard() ");
            reportWriter.AppendLine("{ ");
            reportWriter.AppendLine("document.execCommand(\"SelectAll\") ");
            reportWriter.AppendLine("document.execCommand(\"Copy\") ");
            reportWriter.AppendLine("document.execCommand(\"Unselect\") ");
            reportWriter.AppendLine("} ");
            reportWriter.AppendLine("</script> ");



            reportWriter.AppendLine("<style type=\"text/css\"> ");
            reportWriter.AppendLine("<!-- ");
            reportWriter.AppendLine("body  {font: 80% Verdana, Arial, Helvetica, sans-serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000;}");
            reportWriter.AppendLine(".twoColElsLtHdr #container { width: 43em; background: #FFFFFF; margin: 0 auto; border: 1px solid #000000; text-align: left;} ");
            reportWriter.AppendLine(".twoColElsLtHdr #header { background: #DDDDDD; padding: 0 10px; } ");
            reportWriter.AppendLine(".twoColElsLtHdr #header h1 { margin: 0; padding: 10px 0; }");
            reportWriter.AppendLine(".twoColElsLtHdr #mainContent {margin: 0 1em 0 1em; } ");
            reportWriter.AppendLine("--> ");
            reportWriter.AppendLine("</style>");

            // This saved-from-url marker makes the embedded browser treat the local file as
            // internet zone content. That lets its scripts run without the local machine lockdown
            // prompt.
            reportWriter.AppendLine("<!-- saved from url=(0014)about:internet -->");
            reportWriter.AppendLine("</head>");
            reportWriter.AppendLine("<body class=\"twoColElsLtHdr\">");
            reportWriter.AppendLine("<div id=\"container\">");
            reportWriter.AppendLine(" <div id=\"header\"><h1>Circular Dependency Checker</h1></div>");
            reportWriter.AppendLine("<div id=\"mainContent\">");
            reportWriter.AppendLine("<h2>Results</h2>");
            // The date and project name are HTML-encoded before being inserted into the markup.
            reportWriter.AppendLine("<p>Date: <strong>" + HttpUtility.HtmlEncode(date) + "</strong><br />Project File: <strong>" + HttpUtility.HtmlEncode(projectInfo.ProjectName) + "</strong></p>");

            if (this.depUtils != null)
            {
                reportWriter.AppendLine("<p>Chains Found: <strong>" + this.depUtils.ThePaths.Count + "</strong></p>");

                int chainNumberIndex = 1;
                foreach (string path in this.depUtils.ThePaths)
                {
                    Dictionary<string, IBelrovelTask> taskDictionary = getTaskDictFromPath(path); //the uniqueid+task mapping

                    char[] delimiter = { '/' };

                    // Each chain is a '/'-separated id string. For example, "/12/34/12/" gives
                    // ["12", "34", "12"] with RemoveEmptyEntries, and the link text reads "2
                    // tasks" (three ids minus one).
                    string[] uniqueIDs = path.Split(delimiter, StringSplitOptions.RemoveEmptyEntries); //each uniqueid that is in this chain

                    if (uniqueIDs.Length > 0)
                    {
                        // The link is a data: URI carrying the raw path after the fixed prefix.
                        // WebBrowserResults_Navigating strips that exact prefix, so the two
                        // strings must match.
                        reportWriter.AppendLine("<p><strong>Chain #" + chainNumberIndex++ + ":</strong>  <a href=\"data:text/html;charset=utf-8," + HttpUtility.HtmlAttributeEncode(path) + "\">" + (uniqueIDs.Length - 1) + " tasks</a></p>");
                    }
                    else
                    {
                        reportWriter.AppendLine("<p><strong>Chain #" + chainNumberIndex++ + ":</strong>" + (uniqueIDs.Length - 1) + " tasks</p>");
                    }

                    reportWriter.AppendLine("<table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                    reportWriter.AppendLine("<tr>");
                    reportWriter.AppendLine("<td><strong>Project</strong></td>");
                    reportWriter.AppendLine("<td><strong>ID</strong></td>");
                    reportWriter.AppendLine("<td><strong>UID</strong></td>");
                    reportWriter.AppendLine("<td><strong>Name</strong></td>");
                    reportWriter.AppendLine("</tr>");

                    // One table row per id, in chain order, so an id that appears twice in the
                    // path is listed twice.
                    foreach (string uniqueID in uniqueIDs)   //output each task in the chain
                    {
                        IBelrovelTask t = taskDictionary[uniqueID];

                        reportWriter.AppendLine("<tr>");
                        reportWriter.AppendLine("<td>" + HttpUtility.HtmlEncode(t.Project) + "</td>");
                        reportWriter.AppendLine("<td>" + HttpUtility.HtmlEncode(t.ID) + "</td>");
                        reportWriter.AppendLine("<td>" + HttpUtility.HtmlEncode(t.UniqueID) + "</td>");
                        reportWriter.AppendLine("<td>" + HttpUtility.HtmlEncode(t.Name) + "</td>");
                        reportWriter.AppendLine("</tr>");
                    }

                    reportWriter.AppendLine("</table>");
                }
            }
            else
            {
                // Reached when extraction failed or was skipped, so the report body shows the
                // extraction errors instead of chains.
                reportWriter.AppendLine("<p>" + HttpUtility.HtmlEncode(this.lastTaskExtractionError) + "</p>");
            }
            reportWriter.AppendLine("<br/>");
            reportWriter.AppendLine("</div>");
            reportWriter.AppendLine("</div>");
            reportWriter.AppendLine("</BODY>");
            reportWriter.AppendLine("</HTML>");

            return writeFile(reportWriter.ToString(), this.appDataFolder, this.appName);
        }

        /// <summary>
        /// Returns the chain's tasks keyed by UniqueID text, skipping null tasks and those with a
        /// non-empty Subproject.
        /// </summary>
        private Dictionary<string, IBelrovelTask> getTaskDictFromPath(string path)
        {
            Dictionary<string, IBelrovelTask> taskDictionary = new Dictionary<string, IBelrovelTask>();

            foreach (IBelrovelTask pTask in this.tasks)
            {
                if ((pTask != null) && (pTask.Subproject.Length <= 0))
                {
                    // Wrapping the id in slashes stops partial matches. For example, path
                    // "/12/34/" contains "/12/" but not "/1/", so task 1 is not picked up by task
                    // 12.
                    string delimeter = '/' + pTask.UniqueID.ToString() + '/';
                    int location = path.IndexOf(delimeter);
                    if (location >= 0)
                    {
                        taskDictionary.Add(pTask.UniqueID.ToString(), pTask); //save them in this new path dictionary.
                    }

                }
            }

            return taskDictionary;

        }

        /// <summary>
        /// Called on the UI thread from the completion handler, so the message boxes show over this
        /// window. Both failure paths return an empty string, which the caller uses to skip showing
        /// the report.
        /// </summary>
        private static string writeFile(String html, String appDataFolder, String appTitle)
        {
            // The file name is fixed, so each run overwrites the previous report in appDataFolder.
            String path = appDataFolder + "\\dependencies.html";
            StreamWriter sw;
            try
            {
                sw = new StreamWriter(path);
            }
            catch (Exception)
            {
                MessageBox.Show("Could not create or open the circular dependency results file.", appTitle);
                return "";
            }

            try
            {
                sw.WriteLine(html);
            }
            catch (Exception)
            {
                MessageBox.Show("Could not write to the circular dependency results file.", appTitle);
                return "";
            }
            finally
            {
                // The finally block closes the writer after the write attempt, including when the
                // write failed and an empty string is returned.
                sw.Close();
            }

            return path;
        }

        /// <summary>
        /// Triggered by a chain link in the report. It gathers the UniqueIDs of that chain's
        /// top-level tasks, with the same slash-wrapped matching as getTaskDictFromPath, and asks
        /// the selected project's task provider to filter on them. The wait cursor is shown while
        /// the provider works.
        /// </summary>
        private void filter(string path)
        {
            this.Cursor = Cursors.Wait;

                List<string> newUIDList = new List<string>();
                foreach (IBelrovelTask pTask in this.tasks)
                {
                    if ((pTask != null) && (pTask.Subproject.Length <= 0))
                    {
                        string delimeter = '/' + pTask.UniqueID.ToString() + '/';
                        int location = path.IndexOf(delimeter);
                        if (location >= 0)
                        {
                            newUIDList.Add(pTask.UniqueID); //save them in this new path dictionary.
                        }

                    }
                }

            ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(this.selectedProjectSet.TaskProviderId);
            // Only the first project file of the set is activated before filtering.
            taskProvider.SetActiveProject(this.selectedProjectSet.ProjectFiles[0].CreateProjectItemData());
            taskProvider.PerformFilterOnTasks(newUIDList, false, "");
            
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Handler for Help button click
        /// </summary>
        /// <param name="sender">Event info</param>
        /// <param name="e">Event args</param>
        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The help page is resolved as a local path under help\tools\dependency.
                string str = Win32Helper.GetLocalPath("help\\tools\\dependency\\default.htm");

                System.Windows.Forms.Help.ShowHelp(null, str);
            }
            catch (Exception ex)
            {
                // A failure to find or show help is caught here, so the window stays open without
                // a message.
                ex.ToFormattedExceptionString();
            }
        }

        private void WebBrowserResults_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // A null Uri comes from Navigate(null) when a run is cancelled and is allowed so the
            // browser clears.
            if (e.Uri == null)
            {
                e.Cancel = false;
                return;
            }

            Uri newUri = e.Uri;
            string path = newUri.OriginalString;

            // Navigation is left alone only for data: links and .html files such as the generated
            // report; any other address is cancelled.
            if (!path.StartsWith("data") && !path.EndsWith(".html"))
                e.Cancel = true; //if it does not end in .html then we don't need to go to this location.

            if (!path.StartsWith("data"))
                return;

            // UrlDecode turns escapes such as %2F back into / before the fixed prefix used in
            // buildReport is cut off. For example, "data:text/html;charset=utf-8,/12/34/" leaves
            // "/12/34/".
            path = HttpUtility.UrlDecode(path);
            string path2 = path.Substring(("data:text/html;charset=utf-8,").Length );

            filter(path2);
            // The data: link is always cancelled after filtering, so the browser keeps showing the
            // report.
            e.Cancel = true;
        }

        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            // Calls a function defined in the report's head script; the button is enabled only
            // after the report has loaded.
            this.WebBrowserResults.InvokeScript("printPage");
        }

        private void buttonCopyToClipboard_Click(object sender, RoutedEventArgs e)
        {
            this.WebBrowserResults.InvokeScript("copy_to_clipboard");
        }

        /// <summary>
        /// An empty text, the default, is skipped by ProgressChanged, so calls with only a number
        /// move the bar and add no line.
        /// </summary>
        private void UpdateProgress(int progress, string progressText = "")
        {
            if (this.backgroundWorker != null)
            {
                this.backgroundWorker.ReportProgress(progress, progressText);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Save the window properties
            global::SPA.Tools.Properties.Settings.Default.Circular_WinSize = new System.Drawing.Size((int)Width, (int)Height);
            // Position and size are stored as whole numbers, so fractional WPF coordinates are
            // truncated.
            global::SPA.Tools.Properties.Settings.Default.Circular_WinPosition = new System.Drawing.Point((int)Left, (int)Top);
            global::SPA.Tools.Properties.Settings.Default.Circular_WinMaximized = WindowState == WindowState.Maximized;
            global::SPA.Tools.Properties.Settings.Default.CircularHistory = new ProjectHistoryList { HistoryItems = this.projectHistoryControl.GetMRU() };

            // Persists the window bounds, maximized state and the current history list for
            // LoadWindowSettings and Window_Loaded to read back next time.
            global::SPA.Tools.Properties.Settings.Default.Save();
        }

        private void projectHistoryControl_SelectedItemChanged(object sender, EventArgs e)
        {
            // Keeps Begin disabled while nothing is selected, since buttonBeginCheck_Click reads
            // SelectedProject without a null check.
            this.buttonBeginCheck.IsEnabled = (this.projectHistoryControl.SelectedProject != null) ;
        }

        private void LoadWindowSettings()
        {
            System.Drawing.Size size = global::SPA.Tools.Properties.Settings.Default.Circular_WinSize;
            this.Width = size.Width;
            this.Height = size.Height;

            System.Drawing.Point position = global::SPA.Tools.Properties.Settings.Default.Circular_WinPosition;
            this.Left = position.X;
            this.Top = position.Y;

            bool maximized = global::SPA.Tools.Properties.Settings.Default.Circular_WinMaximized;
            // Bounds are applied before the state, so a maximized window restores to the saved
            // size and position.
            this.WindowState = maximized ? WindowState.Maximized : WindowState.Normal;
        }
        #endregion
    }
}
