/*
 * Finds circular dependency chains among a schedule's tasks on a background worker and shows them
 * as an HTML report. workerDoWork builds successor and predecessor maps with ToolUtils, trims
 * entry and exit nodes through CircularDependencyUtils and then searches for chains; any exception
 * is logged and kept in lastError instead of being thrown. workerCompleted then either shows that
 * error or builds the report, writes it to dependencies.html in the app data folder and points
 * HTMLResultsSource at the file. The five Show flags choose which columns the report tables
 * contain. FilterChainInProvider takes one chain path and asks the task provider to filter down to
 * that chain's tasks.
 */
namespace Renderers.ViewModel
{

    using SPACommon;
    using SPACommon.Factories;
    using SPACommon.Interfaces;
    using SPACommon.Objects;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;
    using SPA.Tools;
    using SPAInternal;
    using SPAInternal.Objects;

    public class CircularDependencyViewModel : RefreshViewModel
    {
        /// <summary>
        /// Stays null until workerDoWork creates it, so buildReport checks for null and then writes
        /// only the header and schedule name.
        /// </summary>
        CircularDependencyUtils depUtils = null;
        Dictionary<string, List<string>> successors;
        Dictionary<string, List<string>> predecessors;

        /// <summary>
        /// An empty string means the last run succeeded. workerDoWork sets it, and workerCompleted
        /// reads it and then clears it.
        /// </summary>
        string lastError;

        bool? showProject;
        /// <summary>
        /// Each Show setter raises a change only when the value really differs. buildReport reads a
        /// null value as false.
        /// </summary>
        public bool? ShowProject
        {
            get { return showProject; }
            set
            {
                if (showProject != value)
                {
                    showProject = value;
                    OnPropertyChanged("ShowProject");
                }
            }
        }
        bool? showID;
        public bool? ShowID
        {
            get { return showID; }
            set
            {
                if (showID != value)
                {
                    showID = value;
                    OnPropertyChanged("ShowID");
                }
            }
        }
        bool? showUID;
        public bool? ShowUID
        {
            get { return showUID; }
            set
            {
                if (showUID != value)
                {
                    showUID = value;
                    OnPropertyChanged("ShowUID");
                }
            }
        }
        bool? showName;
        public bool? ShowName
        {
            get { return showName; }
            set
            {
                if (showName != value)
                {
                    showName = value;
                    OnPropertyChanged("ShowName");
                }
            }
        }
        bool? showDuration;
        public bool? ShowDuration
        {
            get { return showDuration; }
            set
            {
                if (showDuration != value)
                {
                    showDuration = value;
                    OnPropertyChanged("ShowDuration");
                }
            }
        }

        public CircularDependencyViewModel(ExtractedTaskInformation info, List<IBelrovelTask> tasks, string helpPath)
            : base(info, tasks, helpPath)
        {
            // Every column starts switched on.
            setOptionsToDefaults();
        }

        private void setOptionsToDefaults()
        {
            ShowProject = true;
            ShowID = true;
            ShowUID = true;
            ShowName = true;
            ShowDuration = true;
        }

        /// <summary>
        /// The node count is read from utils before trimming and copied onto depUtils afterwards,
        /// so the chain search gets the untrimmed total. With zero nodes the search is skipped
        /// entirely.
        /// </summary>
        protected override void workerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                lastError = "";
                var utils = new ToolUtils(Tasks, false, appDataFolder);
                utils.buildData();
                this.successors = utils.buildSuccessors();
                int origTotalNodes = utils.TotalNodes;
                this.predecessors = utils.buildPredecessors();


                // Hands the freshly built maps and the worker to the chain finder. Trimming and
                // searching work on these maps.
                depUtils = new CircularDependencyUtils(
                    this.successors,
                    this.predecessors,
                    this.worker
                );

                depUtils.trimEntryNodes();
                depUtils.trimExitNodes();

                if (origTotalNodes != 0)
                {
                    depUtils.TotalNodes = origTotalNodes;
                    depUtils.findChains(utils);
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the shorter form made with false
                // is kept for the message box.
                Globals.Log.WriteLogLine(LogType.ERROR, ex.ToFormattedExceptionString());
                this.lastError = ex.ToFormattedExceptionString(false);
            }
        }

        /// <summary>
        /// An error or a cancelled run skips the report, so the previous HTML source stays in
        /// place.
        /// </summary>
        protected override void workerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool hadError = false;

            if (this.lastError.Length > 0)
            {
                hadError = true;
                MessageBox.Show(this.lastError);
            }

            if (!hadError && !e.Cancelled)
            {
                string htmlFile = buildReport();

                if (!String.IsNullOrEmpty(htmlFile))
                {
                    // The file path is the same on every run. The source is therefore cleared
                    // first, so that the new Uri is a change from the previous value.
                    this.HTMLResultsSource = null;
                    this.HTMLResultsSource = new Uri(htmlFile);
                }
            }
            this.lastError = "";

            // Makes WPF re-query the CanExecute state of commands now that the run has finished.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Maps UniqueID strings to tasks that appear in a slash-delimited chain path, and skips
        /// subproject tasks. The slashes around the UID prevent partial matches: for the path
        /// "/5/17/5/", tasks 5 and 17 match but task 51 does not. Two tasks with the same UniqueID
        /// would make Add throw.
        /// </summary>
        Dictionary<string, IBelrovelTask> getTaskDictFromPath(string path)
        {
            Dictionary<string, IBelrovelTask> retVal = new Dictionary<string, IBelrovelTask>();

            foreach (var task in this.Tasks)
            {
                if (task != null && task.Subproject.Length <= 0)
                {
                    string uidAsString = '/' + task.UniqueID.ToString() + '/';
                    int uid = path.IndexOf(uidAsString);

                    if (uid >= 0)
                    {
                        retVal.Add(task.UniqueID.ToString(), task);
                    }
                }
            }

            return retVal;
        }

        string buildReport()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");

            sb.AppendLine("<head>");
            sb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sb.AppendLine("<title>Belrovel Project Analyzer - Circular Dependency Checker</title>");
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
            sb.AppendLine("body  {font: 80% Verdana, Arial, Helvetica, sans-serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000;}");
            sb.AppendLine(".twoColElsLtHdr #container { width:100%; background: #FFFFFF; margin: 0px auto 0px auto; text-align: left;} ");
            sb.AppendLine(".twoColElsLtHdr #header { background: #DDDDDD; padding: 0 10px; } ");
            sb.AppendLine(".twoColElsLtHdr #header h3 { padding: 10px 10px; }");
            sb.AppendLine(".twoColElsLtHdr #mainContent {margin: 0 1em 0 1em; } ");
            sb.AppendLine("--> ");
            sb.AppendLine("</style>");
            sb.AppendLine("<!-- saved from url=(0014)about:internet -->");
            sb.AppendLine("</head>");

            sb.AppendLine("<body class=\"twoColElsLtHdr\" scroll=\"auto\">");
            sb.AppendLine("<div id=\"container\">");
            sb.AppendLine(" <div id=\"header\"><h3>Circular Dependency Results</h3></div>");
            sb.AppendLine("<div id=\"mainContent\">");

            // The schedule name is HTML-encoded before it goes into the markup.
            sb.Append("<p>Master schedule: <span style='font-weight:bold;'>" + WebUtility.HtmlEncode(info.ProjectItemData.Name) + "</span></p>");
            // add output
            if (this.depUtils != null)
            {
                sb.AppendLine("<p>");
                // A green icon means no chains were found, and a red icon means at least one chain
                // was found.
                if (this.depUtils.ThePaths.Count == 0)
                {
                    sb.AppendLine("<img src=\"green.gif\" width=\"16\" height=\"16\" style=\"margin-bottom:-3px;\" />");
                }
                else
                {
                    sb.AppendLine("<img src=\"red.gif\" width=\"16\" height=\"16\" style=\"margin-bottom:-3px;\" />");
                }
                sb.AppendLine("Circular Chains Found: <strong>" + this.depUtils.ThePaths.Count + "</strong></p>");
                int count = 1;

                foreach (string ep in this.depUtils.ThePaths)
                {

                    Dictionary<string, IBelrovelTask> taskDict = getTaskDictFromPath(ep);
                    char[] path_splitter = { '/' };

                    // For the path "/5/17/5/", RemoveEmptyEntries gives ["5","17","5"].
                    string[] uids = ep.Split(path_splitter, StringSplitOptions.RemoveEmptyEntries);

                    if (uids.Length > 0)
                    {
                        // The raw path is embedded in a data URL link. The count shown is one less
                        // than the number of entries, so the three entries above read "2 tasks".
                        sb.AppendLine("<p><strong>Chain #" + (count++) + ":</strong>  <a href=\"data:text/html;charset=utf-8," + ep + "\">" + (uids.Length - 1) + " tasks</a></p>");
                    }
                    else
                    {
                        sb.AppendLine("<p><strong>Chain #" + (count++) + ":</strong>" + (uids.Length - 1) + " tasks</p>");
                    }
                    sb.AppendLine("<table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");

                    sb.AppendLine("<tr>");

                    // The header cells use the same flags and order as the row cells below, so the
                    // two blocks must change together.
                    if (ShowProject ?? false)
                    {
                        sb.AppendLine("<td><strong>Project</strong></td>");
                    }
                    if (ShowID ?? false)
                    {
                        sb.AppendLine("<td><strong>ID</strong></td>");
                    }
                    if (ShowUID ?? false)
                    {
                        sb.AppendLine("<td><strong>UID</strong></td>");
                    }
                    if (ShowName ?? false)
                    {
                        sb.AppendLine("<td><strong>Name</strong></td>");
                    }
                    if (ShowDuration ?? false)
                    {
                        sb.AppendLine("<td><strong>Duration</strong></td>");
                    }

                    sb.AppendLine("</tr>");

                    foreach (string uid in uids)
                    {
                        // Every UID in the path must be a key in taskDict, which holds only
                        // non-subproject tasks; a missing one throws KeyNotFoundException.
                        IBelrovelTask task = taskDict[uid];

                        sb.AppendLine("<tr>");
                        if (ShowProject ?? false)
                        {
                            sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.Project) + "</td>");
                        }
                        if (ShowID ?? false)
                        {
                            // ID is written without encoding.
                            sb.AppendLine("<td>" + task.ID + "</td>");
                        }
                        if (ShowUID ?? false)
                        {
                            sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.UniqueID) + "</td>");
                        }
                        if (ShowName ?? false)
                        {
                            sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.Name) + "</td>");
                        }
                        if (ShowDuration ?? false)
                        {
                            // The "n2" format gives two decimals with culture group separators, so
                            // 1234.5 becomes "1,234.50" in an English culture.
                            sb.AppendLine("<td>" + task.Duration.ToString("n2") + "</td>");
                        }

                        sb.AppendLine("</tr>");
                    }

                    sb.AppendLine("</table>");
                }
            }

            sb.AppendLine("<br/>");
            sb.AppendLine("</div>");
            sb.AppendLine("</div>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            // Returns the written file's path, or an empty string if writing failed.
            return writeFile(sb.ToString(), appDataFolder, "Belrovel Project Analyzer");
        }

        /// <summary>
        /// Overwrites dependencies.html in appDataFolder. On an open or write failure it shows a
        /// message box with appTitle as its caption and returns an empty string, so workerCompleted
        /// leaves HTMLResultsSource unchanged.
        /// </summary>
        static string writeFile(string html, string appDataFolder, string appTitle)
        {
            string path = appDataFolder + "\\dependencies.html";

            // now write the file
            StreamWriter ws;
            try
            {
                ws = new StreamWriter(path);
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("Could not create or open the circular dependency results file.", appTitle);
                return "";
            }

            try
            {
                ws.WriteLine(html);
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("Could not write to the circular dependency results file.", appTitle);
                return "";
            }
            finally
            {
                // Runs only after the writer was created, because a failed open has already
                // returned, so ws is always assigned here.
                ws.Close();
            }

            return path;
        }

        /// <summary>
        /// Uses the same slash-delimited matching as getTaskDictFromPath but collects UIDs in the
        /// order of Tasks, not path order. The provider is looked up by the schedule's
        /// TaskProviderId and given the active project before the filter is applied.
        /// </summary>
        public void FilterChainInProvider(string path)
        {
            List<string> taskUIDs = new List<string>();

            foreach (var task in this.Tasks)
            {
                if (task != null && task.Subproject.Length <= 0)
                {
                    string uidAsString = '/' + task.UniqueID.ToString() + '/';
                    int uid = path.IndexOf(uidAsString);

                    if (uid >= 0)
                    {
                        taskUIDs.Add(task.UniqueID);
                    }
                }
            }

            ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(this.info.TaskProviderId);
            taskProvider.SetActiveProject(this.info.ProjectItemData);
            taskProvider.PerformFilterOnTasks(taskUIDs, false, string.Empty);
        }
    }


}
