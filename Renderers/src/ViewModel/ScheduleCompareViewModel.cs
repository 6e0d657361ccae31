/*
 * Compares two schedules on a background worker and turns the results into an HTML report that the
 * view loads through HTMLResultsSource. The constructor stores each schedule's extracted
 * information and task list, builds the list of selectable matching fields and starts both sides
 * on TaskUniqueID. workerDoWork creates a fresh ScheduleCompareTool from the selected fields, each
 * provider's project information and both task lists, then runs Calculate; workerCompleted calls
 * DisplayResults only after a run that was neither cancelled nor failed. DisplayResults writes the
 * tool's categories to a file, FilterInProvider reads the same tool again to filter one category,
 * and Flip swaps the per-side inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.IO;
using System.Net;
using System.Threading;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.UI;
using SPAInternal.Objects;
using SPA.Tools.filecompare;
using SPA.Tools;


namespace Renderers.ViewModel
{
    /// <summary>
    /// Keeps every per-schedule value in a pair of fields, one for each side, so a new per-side
    /// value needs a twin field and a place in Flip. The tool field links the three stages:
    /// workerDoWork assigns it, DisplayResults renders it, and FilterInProvider reads its results
    /// again later. FilterInProvider therefore needs at least one comparison to have run, because
    /// tool is null until workerDoWork assigns it for the first time.
    /// </summary>
    public class ScheduleCompareViewModel : RefreshViewModel
    {
        #region Fields
        /// <summary>
        /// Replaced at the start of every comparison and left assigned afterwards. It is assigned
        /// before Calculate runs, so after a failed run it holds the tool from that run, even
        /// though no report was rendered from it.
        /// </summary>
        ScheduleCompareTool tool;
        /// <summary>
        /// Filled in on each run from the providers, one flag per side. Flip does not swap them, so
        /// after a flip they describe the old sides until the next comparison recomputes them.
        /// </summary>
        bool canFilterOne;
        bool canFilterTwo;

        /// <summary>
        /// Set true by workerDoWork when Calculate returns false or an exception other than a
        /// thread abort reaches the general catch, and read by workerCompleted to decide whether
        /// DisplayResults runs. The worker writes it and the completion handler reads it only after
        /// the worker has finished, so the two never touch it at the same time.
        /// </summary>
        bool hadError;
        /// <summary>
        /// Each holds the provider id and ProjectItemData for one side. They are read when a
        /// comparison starts, when filtering and by setOptionsToDefaults. Flip swaps the two fields
        /// directly, so no change notification is raised for them.
        /// </summary>
        ExtractedTaskInformation infoOne;
        ExtractedTaskInformation infoTwo;

        /// <summary>
        /// Handed to the tool as its raw task lists at the start of each comparison, so replacing
        /// them changes only the next run, not the results already on screen.
        /// </summary>
        List<IBelrovelTask> tasksOne;
        List<IBelrovelTask> tasksTwo;

        /// <summary>
        /// One list shared by both sides. Each selection below holds one of its entries, the two
        /// selections may differ, and the tool receives both, one for each schedule.
        /// </summary>
        List<CriteriaFieldType> uniqueIDFields;
        CriteriaFieldType selectedUniqueIDFieldOne;
        CriteriaFieldType selectedUniqueIDFieldTwo;
        /// <summary>
        /// Display names for each side, starting from each ProjectItemData.Name. Flip swaps them,
        /// but the comparison and the report take schedule names from the project information
        /// instead.
        /// </summary>
        string schedulePathOne;
        string schedulePathTwo;
        #endregion



        #region Public interface
        /// <summary>
        /// Construct the ScheduleCompareViewModel
        /// </summary>
        public ScheduleCompareViewModel(ExtractedTaskInformation infoOne, List<IBelrovelTask> tasksOne,
                                        ExtractedTaskInformation infoTwo, List<IBelrovelTask> tasksTwo, string helpPath)
            : base(infoOne, null, helpPath)
        {
            // Everything is stored as given, without null checks. infoOne and infoTwo must be
            // non-null and carry a ProjectItemData, because setOptionsToDefaults reads its Name at
            // the end of construction and workerDoWork reads TaskProviderId on every run.
            this.infoOne = infoOne;
            this.infoTwo = infoTwo;

            this.tasksOne = tasksOne;
            this.tasksTwo = tasksTwo;

            // Flip is allowed only while the worker is idle, so the schedules cannot be swapped in
            // the middle of a comparison.
            FlipCommand = new RelayCommand(flip, isWorkerIdle);

            // TaskUniqueID comes first, followed by the user-definable Text and Number fields.
            // These are the fields offered as matching keys for each schedule.
            uniqueIDFields = new List<CriteriaFieldType>();
            uniqueIDFields.Add(CriteriaFieldType.TaskUniqueID);
            uniqueIDFields.AddRange(ProjectUtils.GetUserDefinableFieldsOfFieldType("Text"));
            uniqueIDFields.AddRange(ProjectUtils.GetUserDefinableFieldsOfFieldType("Number"));

            // Must run after infoOne and infoTwo are assigned, because the default paths are read
            // from their ProjectItemData.
            setOptionsToDefaults();
        }


        /// <summary>
        /// A list of tasks for the first schedule
        /// </summary>
        public List<IBelrovelTask> TasksOne
        {
            get { return tasksOne; }
            set
            {
                // Notifies only on a reference change. Changing the contents of the same list
                // raises nothing.
                if (tasksOne != value)
                {
                    tasksOne = value;
                    OnPropertyChanged("TasksOne");
                }
            }
        }


        /// <summary>
        /// A list of tasks for the second schedule
        /// </summary>
        public List<IBelrovelTask> TasksTwo
        {
            get { return tasksTwo; }
            set
            {
                // Same rule as TasksOne: only a different list reference raises TasksTwo. Flip
                // goes through this setter, so swapping two distinct lists raises both TasksOne
                // and TasksTwo, while a flip with the same list on both sides raises neither.
                if (tasksTwo != value)
                {
                    tasksTwo = value;
                    OnPropertyChanged("TasksTwo");
                }
            }
        }


        /// <summary>
        /// Perform the comparison on a background thread
        /// </summary>
        protected override void workerDoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared first so the flag describes only this run. A value left over from an earlier
            // failure would otherwise keep workerCompleted from rendering a later, successful
            // comparison.
            hadError = false;

            // One try covers every step from provider lookup to Calculate, so any failure ends as
            // a message box and a set hadError instead of an exception leaving the worker. The
            // ThreadAbortException catch comes before the general one, as C# requires for the more
            // specific type, so an abort is swallowed quietly and is not reported as an error.
            try
            {
                //make sure the plugins for each task provider can filter before allowing
                canFilterOne = false;
                // The filter capability of each provider is read before comparing. A provider that
                // is not registered leaves its flag false.
                ITaskProvider typeOne = TaskProviderPluginManager.Instance.GetTaskProviderById(infoOne.TaskProviderId);
                if (typeOne != null)
                    canFilterOne = typeOne.CanRunFilter;

                canFilterTwo = false;
                ITaskProvider typeTwo = TaskProviderPluginManager.Instance.GetTaskProviderById(infoTwo.TaskProviderId);
                if (typeTwo != null)
                    canFilterTwo = typeTwo.CanRunFilter;

                //prepare the comparison tool
                tool = new ScheduleCompareTool(null, null, SelectedUniqueIDFieldOne, SelectedUniqueIDFieldTwo, null);
                // This lookup is not null-checked, so an unregistered provider throws here and is
                // reported by the general catch below.
                ITaskProvider one = TaskProviderPluginManager.Instance.GetTaskProviderById(infoOne.TaskProviderId);
                // The project information carries the values DisplayResults prints for each
                // schedule: name, status date and last modification date. The second schedule's
                // status date is the one the report names as the cutoff for the status-date
                // categories.
                ProjectInformation projInfoOne = one.GetProjectInformation(infoOne.ProjectItemData);

                ITaskProvider two = TaskProviderPluginManager.Instance.GetTaskProviderById(infoTwo.TaskProviderId);
                ProjectInformation projInfoTwo = two.GetProjectInformation(infoTwo.ProjectItemData);

                // The projects and task lists are assigned after the tool is constructed and
                // before Calculate is called, so the tool has both schedules in place when it
                // runs. Tasks are read through TasksOne and TasksTwo, so after a Flip the swapped
                // lists are the ones compared.
                tool.Project1Information = projInfoOne;
                tool.Project2Information = projInfoTwo;
                tool.RawTasksOne = TasksOne;
                tool.RawTasksTwo = TasksTwo;

                //run the comparison
                if (!tool.Calculate())
                {
                    hadError = true;
                    MessageBox.Show(tool.LastError);
                }
            }
            catch (ThreadAbortException) { /* user hit cancel, so do nothing  */}
            catch (Exception ex)
            {
                // Any other exception, including the one raised when a provider lookup returned
                // null, is shown with its formatted details and marks the run failed, so the
                // report on screen stays as it was before this run.
                hadError = true;
                MessageBox.Show("An error occurred during comparison: " + ex.ToFormattedExceptionString());
            }
        }



        /// <summary>
        /// The worker thread has completed
        /// </summary>
        protected override void workerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both conditions must hold. A cancelled run may have stopped before Calculate
            // finished, and a failed run has already shown its message, so only a complete,
            // successful run builds and writes a new report. Otherwise the previous report file
            // and view are left alone, and only the command state below is refreshed.
            if (!e.Cancelled && !hadError)
            {
                //display the results of the comparison
                DisplayResults();
            }

            // Commands such as Flip depend on the worker being idle, so their state must be
            // rechecked when it finishes.
            CommandManager.InvalidateRequerySuggested();
        }




        /// <summary>
        /// Show the results of the comparison
        /// </summary>
        private void DisplayResults()
        {
            // The two key fields are the current selections, read when the report is built, so
            // they match the fields the tool was given as long as the selections were not changed
            // while the worker ran. Every identifier cell below is read with one of these two.
            string appFolder = appDataFolder;
            CriteriaFieldType uniqueIDFieldP1 = SelectedUniqueIDFieldOne;
            CriteriaFieldType uniqueIDFieldP2 = SelectedUniqueIDFieldTwo;

            // The page is built entirely in memory and written only at the end, so an exception
            // while any section is assembled happens before the file is opened and leaves the
            // previous report file unchanged.
            StringBuilder sb = new StringBuilder();

            // The page is XHTML 1.0 Transitional with its script and style inline, so the single
            // saved file needs nothing else to display.
            sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sb.AppendLine("<title>Belrovel Project Analyzer - Schedule Comparison Tool</title>");

            sb.AppendLine("<script type=\"text/javascript\"> ");
            sb.AppendLine("function printPage() { window.print(); } ");
            // The function selects the whole document, copies it and then clears the selection, so
            // a copy always takes the entire report rather than whatever the user had highlighted.
            sb.AppendLine("function copy_to_clipboard() ");
            sb.AppendLine("{ ");
            sb.AppendLine("document.execCommand(\"SelectAll\") ");
            sb.AppendLine("document.execCommand(\"Copy\") ");
            sb.AppendLine("document.execCommand(\"Unselect\") ");
            sb.AppendLine("} ");
            sb.AppendLine("</script> ");

            // The layout is a left sidebar 17em wide with the main content pushed 18em from the
            // left, leaving a 1em gap between them. Every layout selector is prefixed with
            // .twoColElsLtHdr, which the body class written below must match. The rules sit inside
            // an HTML comment so that a browser that does not understand style does not print them
            // as text.
            sb.AppendLine("<style type=\"text/css\"> ");
            sb.AppendLine("<!-- ");
            sb.AppendLine("body  {font: 80% Verdana, Arial, Helvetica, sans-serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000;}");
            sb.AppendLine(".twoColElsLtHdr #container { width: 100%; background: #FFFFFF; margin: 0px auto 0px auto; text-align: left;} ");
            sb.AppendLine(".twoColElsLtHdr #header { background: #DDDDDD; padding: 0 0px; margin-bottom:0px } ");
            sb.AppendLine(".twoColElsLtHdr #header h3 { padding: 10px 10px; }");
            sb.AppendLine(".twoColElsLtHdr #sidebar1 {	float: left; width: 17em; background: #EBEBEB; padding: 15px 0; margin-top:12px }");
            sb.AppendLine(".twoColElsLtHdr #sidebar1 h4, .twoColElsLtHdr #sidebar1 p {	margin-left: 10px; margin-right: 10px; margin-top:4px; margin-bottom:0px; }");
            sb.AppendLine(".twoColElsLtHdr #mainContent {margin: 0 1.5em 0 18em; } ");
            sb.AppendLine(".twoColElsLtHdr #mainContent h2 { font-size:16px; } ");
            sb.AppendLine(".twoColElsLtHdr #footer { padding: 0 10px; background:#DDDDDD;} ");
            sb.AppendLine(".twoColElsLtHdr #footer p {	margin: 0; padding: 10px 0; }");
            sb.AppendLine(".fltrt { float: right;	margin-left: 8px;}");
            sb.AppendLine(".fltlft { float: left;	margin-right: 8px;}");
            sb.AppendLine(".clearfloat { clear:both; height:0; font-size: 1px; line-height: 0px;}");
            sb.AppendLine(".style1 {color: #FF0000;font-weight: bold;}");
            sb.AppendLine(".style2 {color: #990000}");
            sb.AppendLine(".noncompliant {color: red; font-weight: bold; }");
            sb.AppendLine(".compliant {color: DarkGreen; font-weight: bold; }");
            sb.AppendLine("--> ");
            sb.AppendLine("</style>");

            // This marker makes the browser treat the saved local file as an internet page. The
            // embedded print and copy scripts can then run without the local-content prompt.
            sb.AppendLine("<!-- saved from url=(0014)about:internet -->");
            sb.AppendLine("</head>");
            // This class turns on all the .twoColElsLtHdr rules above; renaming it on either side
            // drops the two-column layout.
            sb.AppendLine("<body class=\"twoColElsLtHdr\" scroll=\"auto\">");
            sb.AppendLine("<div id=\"container\">");
            sb.AppendLine(" <div id=\"header\"><h3>Schedule Comparison Results</h3></div>");
            // Report Details and Summary are linked unconditionally because both sections are
            // always written; each category link that follows depends on that category's count.
            sb.AppendLine("<div id=\"sidebar1\"><h4>Contents</h4>");
            sb.AppendLine("<p><a href=\"#details\">Report Details</a></p>");
            sb.AppendLine("<p><a href=\"#summary\">Summary</a></p>");

            // A contents link is written only when its section has entries. Each href must match
            // an anchor name written further down, including the "baslinestartchanged" spelling.
            if (tool.AddedTasks.Count > 0)
                sb.AppendLine("<p><a href=\"#added\">Added</a></p>");

            if (tool.RemovedTasks.Count > 0)
                sb.AppendLine("<p><a href=\"#removed\">Removed</a></p>");

            if (tool.DidNotStartKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#didnotstart\">Should Have Started, Did Not</a></p>");

            if (tool.DidNotFinishKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#didnotfinish\">Should Have Finished, Did Not</a></p>");

            if (tool.ShouldNotHaveStartedKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#started\">Started, Should Not Have</a></p>");

            if (tool.ShouldNotHaveFinishedKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#finished\">Finished, Should Not Have</a></p>");

            if (tool.StartChangedKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#startchanged\">Start Date Changed</a></p>");

            if (tool.FinishChangedKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#finishchanged\">Finish Date Changed</a></p>");

            if (tool.DurationChangedKeys.Count > 0)
                sb.AppendLine("<p><a href=\"#durationchanged\">Duration Changed</a></p>");

            if (tool.ResourceChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#resourcechanged\">Resource Changed</a></p>");

            if (tool.WorkHourChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#workchanged\">Work Changed</a></p>");

            if (tool.BaselineStartChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#baslinestartchanged\">Baseline Start Changed</a></p>");

            if (tool.BaselineFinishChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#baselinefinishchanged\">Baseline Finish Changed</a></p>");

            if (tool.BaselineCostChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#baselinecostchanged\">Baseline Cost Changed</a></p>");

            if (tool.BaselineDurationChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#baselinedurationchanged\">Baseline Duration Changed</a></p>");

            if (tool.PredecessorChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#predecessorchanged\">Predecessors Changed</a></p>");

            if (tool.SuccessorChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#successorchanged\">Successors Changed</a></p>");

            if (tool.ActualStartChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#actualstartchanged\">Actual Start Changed</a></p>");

            if (tool.ActualFinishChanges.Count > 0)
                sb.AppendLine("<p><a href=\"#actualfinishchanged\">Actual Finish Changed</a></p>");

            // Closes the sidebar. Everything after this goes into mainContent, which holds every
            // anchor the sidebar links point to.
            sb.AppendLine("</div>");
            sb.AppendLine("<div id=\"mainContent\">");
            sb.AppendLine("<a name=\"details\"></a>");
            sb.AppendLine("<h2>Report Details</h2>");
            // Date of Report uses DateTime.Now and Current Date below uses DateTime.Today; both
            // are printed as short dates in the current culture, so their format follows the
            // user's regional settings.
            sb.AppendLine("<p>Date of Report: <strong>" + DateTime.Now.ToShortDateString() + "</strong></p>");

            // Project names are HTML-encoded because they are user text placed inside markup.
            // Dates are not encoded because they are formatted by the program.
            sb.AppendLine("<p>Schedule 1: <strong>" + WebUtility.HtmlEncode(tool.Project1Information.ProjectName) + "</strong>" + "<br/>" +
                          "Status Date: <strong>" + ((tool.Project1Information.StatusDate == DateTime.MinValue) ? "N/A" : tool.Project1Information.StatusDate.ToShortDateString()) + "</strong>" + "<br/>" +
                          "Project Last Modification Date: <strong>" + tool.Project1Information.LastModificationDate.ToShortDateString() + "</strong>" + "</p>");

            // Each schedule shows N/A for a status date of DateTime.MinValue, while the last
            // modification date is printed without that check. Current Date appears only in this
            // second paragraph, once for the whole report.
            sb.AppendLine("<p>Schedule 2: <strong>" + WebUtility.HtmlEncode(tool.Project2Information.ProjectName) + "</strong>" + "<br/>" +
                          "Status Date: <strong>" + ((tool.Project2Information.StatusDate == DateTime.MinValue) ? "N/A" : tool.Project2Information.StatusDate.ToShortDateString()) + "</strong>" + "<br/>" +
                          "Project Last Modification Date: <strong>" + tool.Project2Information.LastModificationDate.ToShortDateString() + "</strong><br /><br />" +
                          "Current Date: <strong>" + DateTime.Today.ToShortDateString() + "</strong>" + "</p>");

            // DateTime.MinValue in StatusDate means the schedule has no status date. The note
            // names one or both schedules, for example "Schedule 1 and Schedule 2".
            if (tool.Project1Information.StatusDate == DateTime.MinValue ||
                tool.Project2Information.StatusDate == DateTime.MinValue)
            {
                // no gathers the schedules that lack a status date: schedule 1 alone gives
                // "Schedule 1", and schedule 2 alone gives "Schedule 2". The Length check below
                // decides whether schedule 2 stands alone or is appended to schedule 1.
                string no = "";

                if (tool.Project1Information.StatusDate == DateTime.MinValue)
                    no = "Schedule 1";

                if (tool.Project2Information.StatusDate == DateTime.MinValue)
                {
                    if (no.Length == 0)
                        no = "Schedule 2";
                    else
                        no += " and Schedule 2";
                }

                sb.AppendLine("<p><i>Note: " + no + " did not have a status date. The date the file was last modified was used instead.</i></p>");

            }


            // The Summary always lists every category, including those with no tasks, so its rows
            // are a fixed set whatever the results.
            sb.AppendLine("<a name=\"summary\"></a>");
            sb.AppendLine("<h2>Summary</h2>");
            // Comparisons use the second schedule's status date. When it is missing, today's date
            // is printed here as the cutoff.
            sb.AppendLine("<p><i>Note: The Status Date of the second schedule is used in comparisons. For example, \"Scheduled to Start\" includes tasks scheduled to start by " +
                           ((tool.Project2Information.StatusDate == DateTime.MinValue) ? DateTime.Now.ToShortDateString() : tool.Project2Information.StatusDate.ToShortDateString()) + ".</i></p>");
            // Columns are Comparison, Matched, First Schedule and Second Schedule. The last two
            // describe the condition in each schedule, and for the change categories further down
            // they merge into one colspan="2" cell.
            sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td><strong>Comparison</strong></td>");
            sb.AppendLine("<td><strong>Matched</strong></td>");
            sb.AppendLine("<td><strong>First Schedule</strong></td>");
            sb.AppendLine("<td><strong>Second Schedule</strong></td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Added</td>");

            // The count links to a data: URL whose text after the comma names the category. These
            // names do not always equal the anchor names: this row uses AddedTasks against the
            // anchor "added", and the predecessor row uses PredecessorsChanged against
            // "predecessorchanged". The text after the comma is what FilterInProvider compares, so
            // renaming a link means renaming the matching branch there as well.
            if (tool.AddedTasks.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,AddedTasks\">" + tool.AddedTasks.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</td>");

            // Added means missing from the first schedule and present in the second; the Removed
            // row below is the reverse.
            sb.AppendLine("<td valign=\"top\">Missing</td>");
            sb.AppendLine("<td valign=\"top\">Present</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Removed</td>");

            // With zero tasks the cell is plain text with no link, so an empty category offers
            // nothing to filter.
            if (tool.RemovedTasks.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,RemovedTasks\">" + tool.RemovedTasks.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</td>");

            sb.AppendLine("<td valign=\"top\">Present</td>");
            sb.AppendLine("<td valign=\"top\">Missing</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            // The four rows from here test schedule 1's plan against what had happened in schedule
            // 2 by the second schedule's status date: the First Schedule column is the plan, and
            // the Second Schedule column is the outcome.
            sb.AppendLine("<td valign=\"top\">Should Have Started, Did Not Start</td>");

            if (tool.DidNotStartKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,DidNotStart\">" + tool.DidNotStartKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\">Scheduled to start</td>");
            sb.AppendLine("<td valign=\"top\">Had not started</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Should Have Finished, Did Not Finish</td>");

            if (tool.DidNotFinishKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,DidNotFinish\">" + tool.DidNotFinishKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\">Scheduled to finish</td>");
            sb.AppendLine("<td valign=\"top\">Had not finished</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Started, Should Not Have Started</td>");

            if (tool.ShouldNotHaveStartedKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,ShouldNotHaveStarted\">" + tool.ShouldNotHaveStartedKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\">Not scheduled to start</td>");
            sb.AppendLine("<td valign=\"top\">Started</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Finished, Should Not Have Finished</td>");

            if (tool.ShouldNotHaveFinishedKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,ShouldNotHaveFinished\">" + tool.ShouldNotHaveFinishedKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\">Not scheduled to finish</td>");
            sb.AppendLine("<td valign=\"top\">Finished</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Start Date Changed</td>");

            if (tool.StartChangedKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,StartChanged\">" + tool.StartChangedKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            // From here on, the change rows use one merged description cell, since the condition
            // is the same for both schedules: a value differs between them.
            sb.AppendLine("<td valign=\"top\" colspan=\"2\">Start date changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Finish Date Changed</td>");

            if (tool.FinishChangedKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,FinishChanged\">" + tool.FinishChangedKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">Finish date changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Duration Changed</td>");

            if (tool.DurationChangedKeys.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,DurationChanged\">" + tool.DurationChangedKeys.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The duration changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Resource Changed</td>");

            if (tool.ResourceChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,ResourceChanged\">" + tool.ResourceChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The resource changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Work Changed</td>");

            if (tool.WorkHourChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,WorkChanged\">" + tool.WorkHourChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The work hours changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Baseline Start Changed</td>");

            if (tool.BaselineStartChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,BaselineStartChanged\">" + tool.BaselineStartChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The baseline start date changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Baseline Finish Changed</td>");

            if (tool.BaselineFinishChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,BaselineFinishChanged\">" + tool.BaselineFinishChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The baseline finish date changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Baseline Cost Changed</td>");

            if (tool.BaselineCostChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,BaselineCostChanged\">" + tool.BaselineCostChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The baseline cost changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Baseline Duration Changed</td>");

            if (tool.BaselineDurationChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,BaselineDurationChanged\">" + tool.BaselineDurationChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The baseline duration changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Predecessors Changed</td>");

            if (tool.PredecessorChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,PredecessorsChanged\">" + tool.PredecessorChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The predecessor relationship changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Successors Changed</td>");

            if (tool.SuccessorChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,SuccessorsChanged\">" + tool.SuccessorChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The successor relationship changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Actual Start Changed</td>");

            if (tool.ActualStartChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,ActualStartChanged\">" + tool.ActualStartChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The actual start date changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td valign=\"top\">Actual Finish Changed</td>");

            if (tool.ActualFinishChanges.Count > 0)
                sb.AppendLine("<td valign=\"top\"><a href=\"data:text/html;charset=utf-8,ActualFinishChanged\">" + tool.ActualFinishChanges.Count.ToString() + " tasks</a></td>");
            else
                sb.AppendLine("<td valign=\"top\">0 tasks</a></td>");

            sb.AppendLine("<td valign=\"top\" colspan=\"2\">The actual finish date changed from the first to second schedule.</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("</table></p>");


            // Each detail section is written only when its category has entries, the same test as
            // its contents link, so every link lands on an anchor that exists and no empty table
            // is produced.
            if (tool.AddedTasks.Count > 0)
            {
                sb.AppendLine("<a name=\"added\"></a>");
                sb.AppendLine("<h2>Added Tasks</h2>");
                sb.AppendLine("<p>The following tasks were present in the second schedule but were not present in the first schedule.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Finish</strong></td>");
                sb.AppendLine("</tr>");

                // AddedTasks is a keyed collection: each key is looked up again to get its task,
                // and rows come out in the collection's enumeration order, which nothing here
                // sorts.
                foreach (object key in tool.AddedTasks.Keys)
                {
                    IBelrovelTask t2 = tool.AddedTasks[key];
                    // A Finish of DateTime.MinValue after parsing is written as &nbsp;, so the
                    // cell is blank rather than showing the minimum date.
                    DateTime d = ProjectUtils.ParseProjectDate(t2.Finish);


                    sb.AppendLine("<tr>");
                    // Task names and identifier values are HTML-encoded because they come from the
                    // schedule and may contain markup characters.
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    // Added tasks exist only in the second schedule, so their identifier is read
                    // with the second schedule's field.
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d == DateTime.MinValue) ? "&nbsp;" : d.ToShortDateString()) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            // Same layout as Added, but the rows come from RemovedTasks, which hold first-schedule
            // tasks, so the name and finish date are read from schedule 1.
            if (tool.RemovedTasks.Count > 0)
            {
                sb.AppendLine("<a name=\"removed\"></a>");
                sb.AppendLine("<h2>Removed Tasks</h2>");
                sb.AppendLine("<p>The following tasks were present in the first schedule but were not present in the second schedule.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Finish</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.RemovedTasks.Keys)
                {
                    IBelrovelTask t1 = tool.RemovedTasks[key];
                    DateTime d = ProjectUtils.ParseProjectDate(t1.Finish);


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t1.Name) + "</td>");
                    // Removed tasks exist only in the first schedule, so their identifier is read
                    // with the first schedule's field.
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP1, t1).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d == DateTime.MinValue) ? "&nbsp;" : d.ToShortDateString()) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.DidNotStartKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"didnotstart\"></a>");
                sb.AppendLine("<h2>Should Have Started, Did Not</h2>");
                sb.AppendLine("<p>The following tasks were said to start in the first schedule by the status date of the second schedule but did not start by this date in the second schedule.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Actual Start</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.DidNotStartKeys)
                {
                    // Keys in the change lists index both P1Tasks and P2Tasks. A key missing from
                    // either dictionary throws KeyNotFoundException and stops the report.
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // Name and identifier come from the schedule 2 task, while the dates come from
                    // both: Schedule 1 Start from t1, and Schedule 2 Start and Actual Start from
                    // t2. Any of the three that equals DateTime.MinValue prints as a blank cell.
                    DateTime d1 = t1.Start;
                    DateTime d2 = t2.Start;
                    DateTime d3 = t2.ActualStart;


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    // Every matched section reads the identifier from the second schedule's task
                    // with uniqueIDFieldP2, even though the task exists in both schedules.
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d3 == DateTime.MinValue) ? "&nbsp;" : d3.ToShortDateString()) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            // Same five columns as the start section, built from finish values, so the planned
            // finish in schedule 1 sits next to both finish values from schedule 2.
            if (tool.DidNotFinishKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"didnotfinish\"></a>");
                sb.AppendLine("<h2>Should Have Finished, Did Not</h2>");
                sb.AppendLine("<p>The following tasks were said to finish in the first schedule by the status date of the second schedule but did not finish by this date in the second schedule.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Actual Finish</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.DidNotFinishKeys)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // ParseProjectDate is applied to the finish values. Its result is checked
                    // against DateTime.MinValue, which is rendered as a blank cell.
                    DateTime d1 = ProjectUtils.ParseProjectDate(t1.Finish);
                    DateTime d2 = ProjectUtils.ParseProjectDate(t2.Finish);
                    DateTime d3 = ProjectUtils.ParseProjectDate(t2.ActualFinish);


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d3 == DateTime.MinValue) ? "&nbsp;" : d3.ToShortDateString()) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            // Mirror of the did-not-start section, with the same columns, listing tasks that began
            // in schedule 2 although schedule 1 did not plan them to start by the status date.
            if (tool.ShouldNotHaveStartedKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"started\"></a>");
                sb.AppendLine("<h2>Started, Should Not Have</h2>");
                sb.AppendLine("<p>The following tasks were not scheduled to start in the first schedule by the status date of the second schedule but did start by this date in the second schedule.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Actual Start</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.ShouldNotHaveStartedKeys)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.Start;
                    DateTime d2 = t2.Start;
                    DateTime d3 = t2.ActualStart;


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d3 == DateTime.MinValue) ? "&nbsp;" : d3.ToShortDateString()) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }


            // Mirror of the did-not-finish section, with the finish values read through
            // ParseProjectDate in the same way.
            if (tool.ShouldNotHaveFinishedKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"finished\"></a>");
                sb.AppendLine("<h2>Finished, Should Not Have</h2>");
                sb.AppendLine("<p>The following tasks were not scheduled to finish in the first schedule by the status date of the second schedule but did finish by this date in the second schedule.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Actual Finish</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.ShouldNotHaveFinishedKeys)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = ProjectUtils.ParseProjectDate(t1.Finish);
                    DateTime d2 = ProjectUtils.ParseProjectDate(t2.Finish);
                    DateTime d3 = ProjectUtils.ParseProjectDate(t2.ActualFinish);

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d3 == DateTime.MinValue) ? "&nbsp;" : d3.ToShortDateString()) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.StartChangedKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"startchanged\"></a>");
                sb.AppendLine("<h2>Start Date Changed</h2>");
                sb.AppendLine("<p>The following tasks have different start dates in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Start</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                // Rows come straight from StartChangedKeys without the dates being compared again,
                // so a listed task can show 0 days. A start moved from 08:00 to 17:00 on the same
                // day differs by 9 hours, whose Days is 0, and a missing date on either side also
                // gives 0.
                foreach (object key in tool.StartChangedKeys)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.Start;
                    DateTime d2 = t2.Start;
                    // The difference stays zero unless both dates are set, so a missing date shows
                    // "0 days" rather than a span measured from DateTime.MinValue.
                    TimeSpan diff = new TimeSpan();

                    if (d1 != DateTime.MinValue && d2 != DateTime.MinValue)
                        diff = d2.Subtract(d1);

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    // TimeSpan.Days keeps only whole days and truncates toward zero. For example,
                    // +1 day 20 hours shows 1, and -1 day 20 hours shows -1.
                    sb.AppendLine("<td>" + diff.Days + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }


            if (tool.FinishChangedKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"finishchanged\"></a>");
                sb.AppendLine("<h2>Finish Date Changed</h2>");
                sb.AppendLine("<p>The following tasks have different finish dates in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Finish</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.FinishChangedKeys)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.Finish;
                    DateTime d2 = t2.Finish;
                    // Finish is read directly here, while other sections pass Finish through
                    // ParseProjectDate. Both paths treat DateTime.MinValue as "no date".
                    TimeSpan diff = new TimeSpan();

                    if (d1 != DateTime.MinValue && d2 != DateTime.MinValue)
                        diff = d2.Subtract(d1);


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    // Same truncation as the start table: a finish moved back by 30 hours is -1
                    // day 6 hours and prints as -1 days.
                    sb.AppendLine("<td>" + diff.Days + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.DurationChangedKeys.Count > 0)
            {
                sb.AppendLine("<a name=\"durationchanged\"></a>");
                sb.AppendLine("<h2>Duration Changed</h2>");
                sb.AppendLine("<p>The following tasks have different durations between the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Duration</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Duration</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.DurationChangedKeys)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // Duration is divided by 480 to get days. For example, 2400 becomes 5 days and
                    // 1200 becomes 2.5 days. The difference is schedule 2 minus schedule 1, so a
                    // positive value means the task grew.
                    double d1 = t1.Duration / 480.0;
                    double d2 = t2.Duration / 480.0;
                    double diff = d2 - d1;

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    // The values use double.ToString with no format, so they are unrounded and
                    // follow the current culture; durations of 2400 and 2880 print as 5, 6 and 1
                    // days.
                    sb.AppendLine("<td>" + d1.ToString() + " days</td>");
                    sb.AppendLine("<td>" + d2.ToString() + " days</td>");
                    sb.AppendLine("<td>" + diff.ToString() + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            // Resources have no numeric difference, so this table has four columns and shows the
            // two ResourceNames strings side by side, each HTML-encoded.
            if (tool.ResourceChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"resourcechanged\"></a>");
                sb.AppendLine("<h2>Resource Changed</h2>");
                sb.AppendLine("<p>The following tasks have different resources between the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Resources</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Resources</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.ResourceChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t1.ResourceNames) + "</td>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.ResourceNames) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }


            // The heading reads Work Hours Changed while the contents link reads Work Changed;
            // only the anchor name workchanged has to match between them.
            if (tool.WorkHourChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"workchanged\"></a>");
                sb.AppendLine("<h2>Work Hours Changed</h2>");
                sb.AppendLine("<p>The following tasks have different work hours between the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Work Hours</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Work Hours</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.WorkHourChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // Work is divided by 60 to get hours. For example, 150 becomes 2.5 hours, and
                    // 600 against 450 gives a difference of 2.5 hours.
                    double d1 = t1.Work / 60.0;
                    double d2 = t2.Work / 60.0;
                    double diff = d2 - d1;

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    // The schedule columns say hour(s) and the difference says hours. All three
                    // use unformatted double output, unlike Baseline Duration, which rounds to two
                    // decimals with n2.
                    sb.AppendLine("<td>" + d1.ToString() + " hour(s)</td>");
                    sb.AppendLine("<td>" + d2.ToString() + " hour(s)</td>");
                    sb.AppendLine("<td>" + diff.ToString() + " hours</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.BaselineStartChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"baslinestartchanged\"></a>");
                sb.AppendLine("<h2>Baseline Start Date Changed</h2>");
                sb.AppendLine("<p>The following tasks have different baseline start dates in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Baseline Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Baseline Start</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.BaselineStartChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.BaselineStart;
                    DateTime d2 = t2.BaselineStart;
                    // Same rule as the start difference: zero when either baseline date is
                    // missing, otherwise schedule 2 minus schedule 1, truncated to whole days.
                    TimeSpan diff = new TimeSpan();

                    if (d1 != DateTime.MinValue && d2 != DateTime.MinValue)
                        diff = d2.Subtract(d1);

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + diff.Days + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.BaselineFinishChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"baselinefinishchanged\"></a>");
                sb.AppendLine("<h2>Baseline Finish Date Changed</h2>");
                sb.AppendLine("<p>The following tasks have different baseline finish dates in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Baseline Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Baseline Finish</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.BaselineFinishChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.BaselineFinish;
                    DateTime d2 = t2.BaselineFinish;
                    // With a baseline set only in schedule 2, d1 is DateTime.MinValue, so the
                    // first date cell is blank and the difference prints 0 days instead of a span
                    // counted from the minimum date.
                    TimeSpan diff = new TimeSpan();

                    if (d1 != DateTime.MinValue && d2 != DateTime.MinValue)
                        diff = d2.Subtract(d1);

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + diff.Days + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }


            // Baseline cost and baseline duration both use the n2 format, unlike the earlier
            // numeric tables, so their shown values are rounded to two decimals.
            if (tool.BaselineCostChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"baselinecostchanged\"></a>");
                sb.AppendLine("<h2>Baseline Cost Changed</h2>");
                sb.AppendLine("<p>The following tasks have different baseline costs in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Baseline Cost</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Baseline Cost</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.BaselineCostChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // BaselineCost is printed with no unit or currency symbol; 1000 against 1250.5
                    // prints 1,000.00, 1,250.50 and 250.50 in an en-US culture.
                    double d1 = t1.BaselineCost;
                    double d2 = t2.BaselineCost;
                    // Cost is shown with the n2 format, which groups thousands and uses two
                    // decimals in the current culture. For example, 1234.5 shows as 1,234.50.
                    double diff = d2 - d1;

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + d1.ToString("n2") + "</td>");
                    sb.AppendLine("<td>" + d2.ToString("n2") + "</td>");
                    sb.AppendLine("<td>" + diff.ToString("n2") + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }


            if (tool.BaselineDurationChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"baselinedurationchanged\"></a>");
                sb.AppendLine("<h2>Baseline Duration Changed</h2>");
                sb.AppendLine("<p>The following tasks have different baseline durations in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Baseline Duration</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Baseline Duration</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.BaselineDurationChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // Baseline duration is divided by 60, so it is reported in hours, unlike
                    // Duration, which is divided by 480 and reported in days. For example, 960
                    // becomes 16.00 hours with the n2 format.
                    double d1 = t1.BaselineDuration / 60.0;
                    double d2 = t2.BaselineDuration / 60.0;
                    // diff is taken before formatting, so values of 960 and 1200 print 16.00,
                    // 20.00 and 4.00 hours; rounding applies only to the shown text.
                    double diff = d2 - d1;

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + d1.ToString("n2") + " hours</td>");
                    sb.AppendLine("<td>" + d2.ToString("n2") + " hours</td>");
                    sb.AppendLine("<td>" + diff.ToString("n2") + " hours</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.PredecessorChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"predecessorchanged\"></a>");
                sb.AppendLine("<h2>Predecessor Changed</h2>");
                sb.AppendLine("<p>The following tasks have different predecessor relationships in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Predecessors</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Predecessors</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.PredecessorChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // Predecessors are shown as the strings the tasks return, with no parsing or
                    // entry-by-entry comparison, so the reader compares the two lists by eye.
                    string d1 = t1.UniqueIDPredecessors;
                    string d2 = t2.UniqueIDPredecessors;


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(d1) + "</td>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(d2) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }


            if (tool.SuccessorChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"successorchanged\"></a>");
                sb.AppendLine("<h2>Successor Changed</h2>");
                sb.AppendLine("<p>The following tasks have different successor relationships in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Sucessors</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Sucessors</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.SuccessorChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    // Same layout as the predecessor table, using UniqueIDSuccessors from each
                    // schedule.
                    string d1 = t1.UniqueIDSuccessors;
                    string d2 = t2.UniqueIDSuccessors;


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(d1) + "</td>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(d2) + "</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.ActualStartChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"actualstartchanged\"></a>");
                sb.AppendLine("<h2>Actual Start Date Changed</h2>");
                sb.AppendLine("<p>The following tasks have different actual start dates in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Actual Start</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Actual Start</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.ActualStartChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.ActualStart;
                    DateTime d2 = t2.ActualStart;
                    // Same rule: zero when either actual date is missing, so a task that gained an
                    // actual start shows "0 days".
                    TimeSpan diff = new TimeSpan();

                    if (d1 != DateTime.MinValue && d2 != DateTime.MinValue)
                        diff = d2.Subtract(d1);


                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + diff.Days + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }



            if (tool.ActualFinishChanges.Count > 0)
            {
                sb.AppendLine("<a name=\"actualfinishchanged\"></a>");
                sb.AppendLine("<h2>Actual Finish Date Changed</h2>");
                sb.AppendLine("<p>The following tasks have different actual finish dates in the first and second schedules.</p>");
                sb.AppendLine("<p><table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr>");
                sb.AppendLine("<td><strong>Task</strong></td>");
                sb.AppendLine("<td align=\"center\"><strong>Unique Identifier</strong></td>");
                sb.AppendLine("<td><strong>Schedule 1 Actual Finish</strong></td>");
                sb.AppendLine("<td><strong>Schedule 2 Actual Finish</strong></td>");
                sb.AppendLine("<td><strong>Difference</strong></td>");
                sb.AppendLine("</tr>");

                foreach (object key in tool.ActualFinishChanges)
                {
                    IBelrovelTask t1 = tool.P1Tasks[key];
                    IBelrovelTask t2 = tool.P2Tasks[key];
                    DateTime d1 = t1.ActualFinish;
                    DateTime d2 = t2.ActualFinish;
                    // An actual finish recorded only in schedule 2 leaves the first cell blank and
                    // prints 0 days; one recorded in both shows the whole-day change, schedule 2
                    // minus schedule 1.
                    TimeSpan diff = new TimeSpan();

                    if (d1 != DateTime.MinValue && d2 != DateTime.MinValue)
                        diff = d2.Subtract(d1);

                    sb.AppendLine("<tr>");
                    sb.AppendLine("<td>" + WebUtility.HtmlEncode(t2.Name) + "</td>");
                    sb.AppendLine("<td align=\"center\">" + WebUtility.HtmlEncode(tool.GetUniqueFieldTypeValue(uniqueIDFieldP2, t2).ToString()) + "</td>");
                    sb.AppendLine("<td>" + ((d1 == DateTime.MinValue) ? "&nbsp;" : d1.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + ((d2 == DateTime.MinValue) ? "&nbsp;" : d2.ToShortDateString()) + "</td>");
                    sb.AppendLine("<td>" + diff.Days + " days</td>");
                    sb.AppendLine("</tr>");
                }

                sb.AppendLine("</table></p>");
            }

            // Closes mainContent and then container, in reverse of the order in which they were
            // opened.
            sb.AppendLine("<br/>");
            sb.AppendLine("</div>");
            sb.AppendLine("</div>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            // The path is joined with a backslash, so appDataFolder is taken to be a folder path
            // without a trailing separator.
            string savePath = appFolder + "\\schedulecompare.html";

            // The report is always written to the same file in the application data folder,
            // overwriting the previous run. Only the write itself is guarded. An exception from
            // opening the file is not caught here.
            using (StreamWriter sw = new StreamWriter(savePath))
            {
                try
                {
                    // WriteLine(object) writes sb.ToString() followed by a newline. A StreamWriter
                    // created from a path uses UTF-8 by default, which matches the charset the
                    // page declares in its head.
                    sw.WriteLine(sb);
                }
                catch (Exception)
                {
                    MessageBox.Show("Could not write to the Schedule Compare results file.");
                    // On a write failure the method returns before HTMLResultsSource is changed,
                    // so the view keeps showing the previous report.
                    return;
                }
            }

            if (!string.IsNullOrEmpty(savePath) && savePath.Length > 0)
            {
                // The property is cleared first because the file path does not change between
                // runs. Setting the same Uri again would not raise a change, and the old report
                // would stay on screen.
                HTMLResultsSource = null;   //force a refresh
                HTMLResultsSource = new System.Uri(savePath);
            }
        }


        /// <summary>
        /// Filters a schedule's project in its provider so that only the tasks in one report
        /// category are shown. Added tasks are filtered in the second schedule, all others in the
        /// first. The type must be one of the names placed after the comma in
        /// the report's data links, such as "AddedTasks" or "DurationChanged". An unknown type
        /// leaves keys empty, so nothing matches and the filter is applied with an empty ID list.
        /// </summary>
        public void FilterInProvider(string type)
        {
            // The error list starts empty and is shown in ErrorMarkingForm only when it has
            // entries.
            List<ErrorTasks> error = new List<ErrorTasks>();

            List<object> keys = new List<object>();
            // Keys for most categories are read from the first schedule's tasks with its
            // identifier field, and filtered in its project. Added tasks exist only in the second
            // schedule, so their keys are read from its tasks with its field, and filtered there.
            CriteriaFieldType keyField = SelectedUniqueIDFieldOne;
            // P1Tasks and P2Tasks are the dictionaries from the last comparison. These defaults
            // serve every category except AddedTasks, which switches all three values below.
            Dictionary<object, IBelrovelTask> scheduleTasks = tool.P1Tasks;
            ExtractedTaskInformation info = infoOne;

            // type is matched with C#'s ordinal, case-sensitive string equality, so "addedtasks"
            // matches no branch, leaves keys empty and keeps the first side's defaults.
            if (type == "AddedTasks")
            {
                // AddedTasks and RemovedTasks are keyed dictionaries, so their keys are copied
                // into a list. The other categories are already lists of keys and are used as they
                // are.
                keys = tool.AddedTasks.Keys.ToList<object>();
                // The field, the task dictionary and the project switch together. Leaving any one
                // on the first side would read schedule 2 keys against schedule 1 tasks or apply
                // the filter to the other project.
                keyField = SelectedUniqueIDFieldTwo;
                scheduleTasks = tool.P2Tasks;
                info = infoTwo;
            }
            else if (type == "RemovedTasks")
            {
                keys = tool.RemovedTasks.Keys.ToList<object>();
            }
            else if (type == "DidNotFinish")
            {
                // The change categories assign the tool's own list to keys rather than a copy.
                // This method only reads it with Contains, so the tool's results are left as they
                // are.
                keys = tool.DidNotFinishKeys;
            }
            else if (type == "DidNotStart")
            {
                keys = tool.DidNotStartKeys;
            }
            else if (type == "DurationChanged")
            {
                keys = tool.DurationChangedKeys;
            }
            else if (type == "FinishChanged")
            {
                keys = tool.FinishChangedKeys;
            }
            else if (type == "ShouldNotHaveFinished")
            {
                keys = tool.ShouldNotHaveFinishedKeys;
            }
            else if (type == "ShouldNotHaveStarted")
            {
                keys = tool.ShouldNotHaveStartedKeys;
            }
            else if (type == "StartChanged")
            {
                keys = tool.StartChangedKeys;
            }
            else if (type == "BaselineCostChanged")
            {
                keys = tool.BaselineCostChanges;
            }
            else if (type == "BaselineDurationChanged")
            {
                keys = tool.BaselineDurationChanges;
            }
            else if (type == "BaselineFinishChanged")
            {
                keys = tool.BaselineFinishChanges;
            }
            else if (type == "BaselineStartChanged")
            {
                keys = tool.BaselineStartChanges;
            }
            else if (type == "PredecessorsChanged")
            {
                keys = tool.PredecessorChanges;
            }
            else if (type == "ResourceChanged")
            {
                keys = tool.ResourceChanges;
            }
            else if (type == "SuccessorsChanged")
            {
                keys = tool.SuccessorChanges;
            }
            else if (type == "WorkChanged")
            {
                keys = tool.WorkHourChanges;
            }
            else if (type == "ActualStartChanged")
            {
                keys = tool.ActualStartChanges;
            }
            else if (type == "ActualFinishChanged")
            {
                keys = tool.ActualFinishChanges;
            }


            // filterIDs gathers UniqueID strings in the order scheduleTasks.Values yields them,
            // one for each dictionary entry whose task value matches a key.
            List<string> filterIDs = new List<string>();

            // Each active task in P1Tasks (P2Tasks for added tasks) is matched by the value of its
            // identifier field, not by the dictionary key. Null or inactive tasks are skipped and
            // never appear in the filter.
            foreach (IBelrovelTask t2 in scheduleTasks.Values)
            {
                if (t2.IsNullOrInactive())
                    continue;

                // The value is read with the side's current selection. keys.Contains is a linear
                // search, so 2,000 tasks against 300 keys can take up to 600,000 comparisons.
                object val = tool.GetUniqueFieldTypeValue(keyField, t2);
                // The comparison uses object equality on the boxed field value. A key whose type
                // differs from the value returned for the task, for example a number against a
                // string, does not match.
                if (keys.Contains(val))
                {
                    // The provider filters on UniqueID, whichever field was used as the comparison
                    // key.
                    filterIDs.Add(t2.UniqueID);
                }
            }

            if (error.Count > 0)
            {
                // Shows any tasks collected in the error list before filtering, if there are any.
                ErrorMarkingForm frm = new ErrorMarkingForm(error);
                // ShowDialog blocks until the form is closed, so the provider filter runs only
                // after the user dismisses it.
                frm.ShowDialog();
            }


            // The provider is looked up again and the filtered project is made active before
            // filtering. Without this, the filter would run against whichever project the provider
            // last had open.
            ITaskProvider one = TaskProviderPluginManager.Instance.GetTaskProviderById(info.TaskProviderId);
            // An unregistered provider ends the method here with no message, and no filter is
            // applied.
            if (one != null)
            {
                one.SetActiveProject(info.ProjectItemData);
                // filterIDs is passed even when it is empty, for example when every matching task
                // was null or inactive.
                one.PerformFilterOnTasks(filterIDs, false, string.Empty);
            }
        }

        #endregion



        #region Commands
        /// <summary>
        /// Flips the schedule options
        /// </summary>
        public ICommand FlipCommand { get; private set; }

        /// <summary>
        /// Flip one schedule to the other
        /// </summary>
        private void flip()
        {
            // The swaps go through the public properties, so each raises its change notification
            // and bound views update; a path pair of "Plan A" and "Plan B" becomes "Plan B" and
            // "Plan A".
            string path1 = SchedulePathOne;
            SchedulePathOne = SchedulePathTwo;
            SchedulePathTwo = path1;

            CriteriaFieldType f = SelectedUniqueIDFieldOne;
            SelectedUniqueIDFieldOne = SelectedUniqueIDFieldTwo;
            SelectedUniqueIDFieldTwo = f;

            List<IBelrovelTask> t = TasksOne;
            TasksOne = TasksTwo;
            TasksTwo = t;

            // Only the inputs of each side are swapped. tool and its results stay as the last run
            // left them until the next comparison replaces them.
            ExtractedTaskInformation info = infoOne;
            infoOne = infoTwo;
            infoTwo = info;
        }


        /// <summary>
        /// Always allows flipping
        /// </summary>
        /// <returns></returns>
        private bool canFlip()
        {
            return true;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The list of fields that can be used to match tasks between the two schedules. Each
        /// schedule can use a different field.
        /// </summary>
        public List<CriteriaFieldType> UniqueIDFields
        {
            get { return uniqueIDFields; }
            set
            {
                // Unlike TasksOne, this setter notifies on every assignment, even when the same
                // list is assigned again.
                uniqueIDFields = value;
                OnPropertyChanged("UniqueIDFields");
            }
        }

        /// <summary>
        /// The field used to identify tasks in the first schedule. It is read when a comparison
        /// starts, and for removed tasks when filtering.
        /// </summary>
        public CriteriaFieldType SelectedUniqueIDFieldOne
        {
            get { return selectedUniqueIDFieldOne; }
            set
            {
                // Notifies even when the value is unchanged, so a Flip with equal fields on both
                // sides still raises both notifications.
                selectedUniqueIDFieldOne = value;
                OnPropertyChanged("SelectedUniqueIDFieldOne");
            }
        }

        /// <summary>
        /// The field used to identify tasks in the second schedule. It is the default key field for
        /// filtering.
        /// </summary>
        public CriteriaFieldType SelectedUniqueIDFieldTwo
        {
            // Read when a comparison starts, for the identifier cell of every added and matched
            // row in the report, and as the key field when filtering added tasks.
            get { return selectedUniqueIDFieldTwo; }
            set
            {
                selectedUniqueIDFieldTwo = value;
                OnPropertyChanged("SelectedUniqueIDFieldTwo");
            }
        }

        /// <summary>
        /// Starts as the first schedule's ProjectItemData.Name. Flip swaps it with SchedulePathTwo;
        /// workerDoWork and DisplayResults do not read it.
        /// </summary>
        public string SchedulePathOne
        {
            get { return schedulePathOne; }
            set
            {
                schedulePathOne = value;
                OnPropertyChanged("SchedulePathOne");
            }
        }

        /// <summary>
        /// Same rule as SchedulePathOne: every set raises the change, even with an equal string.
        /// </summary>
        public string SchedulePathTwo
        {
            get { return schedulePathTwo; }
            set
            {
                schedulePathTwo = value;
                OnPropertyChanged("SchedulePathTwo");
            }
        }

        #endregion

        /// <summary>
        /// Sets the backing fields directly, so no change notification is raised during
        /// construction. Both schedules start out matched on TaskUniqueID.
        /// </summary>
        private void setOptionsToDefaults()
        {
            // Each ProjectItemData must be set, since Name is read from both without a null check.
            schedulePathOne = infoOne.ProjectItemData.Name;
            schedulePathTwo = infoTwo.ProjectItemData.Name;

            // TaskUniqueID is the first entry in uniqueIDFields, so both defaults sit at the top
            // of the list.
            selectedUniqueIDFieldOne = CriteriaFieldType.TaskUniqueID;
            selectedUniqueIDFieldTwo = CriteriaFieldType.TaskUniqueID;
        }
    }
}
