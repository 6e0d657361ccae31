/*
 * Collects the options for a 14-point schedule assessment, runs the calculation on a background
 * worker, and turns the results into an HTML report saved in the application data folder. The
 * constructor fills the LOE and detail-period choices from the project's task provider.
 * workerDoWork turns the current option properties into a DCMASettings, loads numbered criteria in
 * Pro builds, and hands both to a DCMAToolNew whose Calculate result becomes the worker result.
 * workerCompleted reports errors or calls DisplayResults, which reads scores, counts and task
 * lists from the same dcmaTool field, writes the page and points HTMLResultsSource at it. Links in
 * the page carry short metric codes that FilterResultsInProvider maps back to task lists, so it
 * relies on dcmaTool and criteriaByNumber still holding the last run.
 */
using SPA.Tools.dcma;
using SPA.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.IO;
using System.Net;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;

namespace Renderers.ViewModel
{
    /// <summary>
    /// View model for the 14 point assessment.
    /// </summary>
    public class FourteenPointAssessmentViewModel : RefreshViewModel
    {
        #region Private Members

        /// <summary>
        /// Calculator from the most recent run. workerDoWork nulls it first and assigns it only
        /// after criteria loading succeeds, so a null value means the run stopped early.
        /// workerCompleted and DisplayResults check for that null. The report builder and
        /// FilterResultsInProvider read its counts, scores and task dictionaries after the run
        /// ends.
        /// </summary>
        private DCMAToolNew dcmaTool;
        /// <summary>
        /// Criteria keyed by their 14-point number, rebuilt on every run. Pro builds fill it from
        /// the criteria library; other builds leave it empty and pass the empty dictionary to the
        /// calculator. The report looks up keys 1 to 11, 13, 14 and 99, where 99 serves the invalid
        /// forecast dates metric, to read AllowsJustification and JustificationField.
        /// </summary>
        Dictionary<int, Criteria> criteriaByNumber;
        /// <summary>
        /// Asked once at the start of each run. The answer is cached in isJustificationEnabled, so
        /// the whole report of one run uses the same column layout even if the delegate would
        /// answer differently later.
        /// </summary>
        Func<bool> isJustificationEnabledDelegate;
        bool isJustificationEnabled;
        /// <summary>
        /// Set by FormatScore whenever a score is not a number. DisplayResults reads it near the
        /// end of the page to decide whether to add the overflow explanation, so it only reflects
        /// scores formatted before that point in the page.
        /// </summary>
        bool hadOverflowScore;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FourteenPointAssessmentViewModel"/> class.
        /// </summary>
        public FourteenPointAssessmentViewModel(ExtractedTaskInformation info, List<IBelrovelTask> tasks, string helpPath, Func<bool> isJustificationEnabledDelegate) : base(info, tasks, helpPath)
        {
            // The delegate is stored before the defaults are set. The base constructor has already
            // run, so the info field it sets is available to setOptionsToDefaults.
            this.isJustificationEnabledDelegate = isJustificationEnabledDelegate;
            setOptionsToDefaults();
        }

        /// <summary>
        /// Resets the assessment options and fills the LOE choice lists from the task provider of
        /// the analyzed project. Check-box custom fields feed the flag list and text fields feed
        /// the text list. Provider filters are fetched only when the provider reports CanRunFilter.
        /// The first entry of each list is preselected, so a custom LOE mode can be used without
        /// the user picking an item first.
        /// </summary>
        private void setOptionsToDefaults()
        {
            DetailPeriod = DetailPeriodOptions.NoPeriod;
            // The custom end date starts at the current time. It only reaches the settings when
            // DetailPeriod is CustomDate; any other choice sends DateTime.MaxValue instead.
            CustomDetailPeriodEndDate = DateTime.Now;
            LOEIdentification = LOEOptions.NotIdentified;
            CustomLOEText = string.Empty;

            // The provider is looked up by id from the extracted task information. A null provider
            // skips all list filling, leaving the field and filter lists at their earlier values.
            ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(info.TaskProviderId);
            if (taskProvider != null)
            {
                // GetCustomFields runs once on each of these two lines. Where keeps the filtering
                // deferred, so each later Count() or First() on these properties walks the
                // returned collection again rather than a stored copy.
                CustomFlagFields = taskProvider.GetCustomFields().Where(p => p.InputType == CriteriaInputType.CheckBox);
                CustomTextFields = taskProvider.GetCustomFields().Where(p => p.InputType == CriteriaInputType.Text);
                // Filters are listed only for providers that can run them. Otherwise CustomFilters
                // keeps its earlier value, which is null the first time.
                if (taskProvider.CanRunFilter)
                {
                    CustomFilters = taskProvider.GetFilterList(info.ProjectItemData);
                }
            }

            // Preselects the first field of each kind. With an empty list the selection keeps its
            // earlier value, null the first time, and workerDoWork treats a null selection as no
            // LOE identification for that mode.
            if (CustomFlagFields.Count() > 0)
            {
                SelectedCustomFlagField = CustomFlagFields.First();
            }
            if (CustomTextFields.Count() > 0)
            {
                SelectedCustomTextField = CustomTextFields.First();
            }
            // CustomFilters is a List that stays null when the provider cannot filter, so it is
            // null-checked before its Count is read.
            if (CustomFilters != null && CustomFilters.Count > 0)
            {
                SelectedCustomFilter = CustomFilters.First();
            }
        }

        /// <summary>
        /// Maps the selected LOE identification option to a mapping relationship.
        /// </summary>
        /// <returns>The mapping relationship for the selected LOE option.</returns>
        private MappingRelationship getMappingRelationship()
        {
            // Example: CustomText maps to CustomFieldContainsString, and workerDoWork pairs it
            // with the selected text field and CustomLOEText in the settings. Any value outside
            // the four listed cases falls through to None.
            switch (LOEIdentification)
            {
                case LOEOptions.NotIdentified:
                    return MappingRelationship.None;
                case LOEOptions.CustomFlag:
                    return MappingRelationship.CustomFieldIsTrue;
                case LOEOptions.CustomText:
                    return MappingRelationship.CustomFieldContainsString;
                case LOEOptions.CustomFilter:
                    return MappingRelationship.CustomFilter;
            }
            return MappingRelationship.None;
        }

        /// <summary>
        /// Translates the detail-period choice into the calculator's planning-period value.
        /// CustomDate becomes Custom, and workerDoWork supplies the matching end date separately in
        /// DetailPeriodEndDate. Values outside the three listed cases fall back to None.
        /// </summary>
        private DetailPlanningPeriod getDetailPlanningPeriod()
        {
            switch (DetailPeriod)
            {
                case DetailPeriodOptions.NoPeriod:
                    return DetailPlanningPeriod.None;
                case DetailPeriodOptions.SixMonthsFromStatus:
                    return DetailPlanningPeriod.SixMonths;
                case DetailPeriodOptions.CustomDate:
                    return DetailPlanningPeriod.Custom;
            }
            return DetailPlanningPeriod.None;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Does the work of running the 14 point assessment.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The DoWorkEventArgs arguments.</param>
        protected override void workerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker thread. The justification setting is read once here
            // and reused later by DisplayResults for the column layout and icons, so the
            // calculation and the report of one run agree.
            isJustificationEnabled = isJustificationEnabledDelegate();
            // Cleared first, so that an early return below leaves workerCompleted and
            // DisplayResults seeing null rather than the calculator left over from an earlier run.
            dcmaTool = null;

            // && binds tighter than ||, so this reads as three separate tests, each one a custom
            // mode chosen with nothing selected for it. Example: CustomText with
            // SelectedCustomTextField null drops back to NotIdentified, which
            // getMappingRelationship then turns into None. Setting the property also raises its
            // change notification.
            if (LOEIdentification == LOEOptions.CustomFlag && SelectedCustomFlagField == null ||
                (LOEIdentification == LOEOptions.CustomText && SelectedCustomTextField == null ||
                 LOEIdentification == LOEOptions.CustomFilter && SelectedCustomFilter == null))
            {
                LOEIdentification = LOEOptions.NotIdentified;
            }

            // Only the flag and text modes pass a field definition. For CustomFilter and
            // NotIdentified it stays null, and the filter name travels in LOEFilterName instead.
            CriteriaFieldDefinition loeFieldToOverride = null;
            if (LOEIdentification == LOEOptions.CustomFlag)
            {
                loeFieldToOverride = SelectedCustomFlagField;
            }
            else if (LOEIdentification == LOEOptions.CustomText)
            {
                loeFieldToOverride = SelectedCustomTextField;
            }

            // Settings are built fresh for every run from the current option properties, so any
            // option changed between runs takes effect on the next run.
            DCMASettings dcmaSettings = new DCMASettings();
            dcmaSettings.ApplicationFolder = appDataFolder;
            dcmaSettings.LOEMappingRelationship = getMappingRelationship();
            dcmaSettings.LOEFieldDefinition = loeFieldToOverride;
            // The text and the filter name are copied whatever LOE mode is chosen. Of these
            // settings, only LOEMappingRelationship names the chosen mode.
            dcmaSettings.LOEFieldValue = CustomLOEText;
            dcmaSettings.LOEFilterName = SelectedCustomFilter;
            dcmaSettings.PlanningPeriod = getDetailPlanningPeriod();
            // With no custom period the end date is DateTime.MaxValue, the largest value the type
            // can hold. With CustomDate the user's chosen date is passed.
            dcmaSettings.DetailPeriodEndDate = (DetailPeriod == DetailPeriodOptions.CustomDate) ? CustomDetailPeriodEndDate : DateTime.MaxValue;
            // Both switches are fixed off for this view, and no option property exposes them.
            dcmaSettings.AutoCalculateCPLI = false;
            dcmaSettings.IgnoreConstraints = false;
            dcmaSettings.TaskAbstracter = new TaskAbstracter();

            // Rebuilt on each run. Non-Pro builds skip the library entirely and give the
            // calculator an empty dictionary.
            criteriaByNumber = new Dictionary<int, Criteria>();
            if (SPAInternal.Globals.IsProVersion)
            {
                List<Criteria> criteriaList = new List<Criteria>();
                CriteriaFileManager criteriaManager = new CriteriaFileManager();
                // The criteria library is read from CriteriaLibrary.xml in the application folder.
                string spaCriteriaFile = Path.Combine(dcmaSettings.ApplicationFolder, "CriteriaLibrary.xml");
                criteriaManager.Open(ref criteriaList, spaCriteriaFile, true);

                foreach (Criteria cr in criteriaList)
                {
                    // Only criteria with a number of zero or more take part; -1 and lower are
                    // skipped. A second criterion with a number already in use stops the run,
                    // since the dictionary holds one entry per number and the report looks
                    // criteria up by number.
                    if (cr.DCMA14PtNumber > -1)
                    {
                        if (criteriaByNumber.ContainsKey(cr.DCMA14PtNumber))
                        {
                            MessageBox.Show("ERROR: CRITERIA WITH IDENTICAL DCMA14PtNumers");
                            // Returning here leaves dcmaTool null and e.Result unset.
                            // workerCompleted then converts the null result to false, and
                            // DisplayResults stops at its null check without writing a page.
                            return;
                        }
                        criteriaByNumber.Add(cr.DCMA14PtNumber, cr);
                        // Each numbered criterion is told whether justification is on for this
                        // run.
                        cr.GlobalJustificationFlagOn = isJustificationEnabled;
                    }
                }
                // A Pro run needs at least 15 distinct numbered criteria before the calculator is
                // created. Fewer ends the run the same way as a duplicate number.
                if (criteriaByNumber.Count < 15)
                {
                    MessageBox.Show("ERROR: NOT ALL CRITERIA LOADED");
                    return;
                }
            }
            // The calculator gets the same dictionary that the report later reads for
            // justification fields and for the justified column.
            dcmaSettings.Criteria = criteriaByNumber;

            dcmaTool = new DCMAToolNew();
            // Tasks comes from the base view model.
            dcmaTool.Tasks = Tasks;

            //Update the tool with the tasks in memory
            ITaskProvider provider = TaskProviderPluginManager.Instance.GetTaskProviderById(info.TaskProviderId);
            // The provider is fetched again here rather than reusing the one from
            // setOptionsToDefaults.
            dcmaTool.ProjectInfo = provider.GetProjectInformation(info.ProjectItemData);
            dcmaTool.ItemData = info.ProjectItemData;
            // The worker is passed into Calculate. Its return value becomes e.Result, which
            // workerCompleted converts into the haveData flag.
            e.Result = dcmaTool.Calculate(dcmaSettings, worker);
        }

        /// <summary>
        /// Handles the cleanup once the 14 point assessment is complete.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The RunWorkerCompletedEventArgs arguments.</param>
        protected override void workerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Order matters: RunWorkerCompletedEventArgs.Result throws when Error is set or the
            // run was cancelled, so Error is checked first and Result is only read when the run
            // was not cancelled. A calculator error in LastError is shown and logged the same way
            // as an exception, and neither path builds a report.
            if (e.Error != null)
            {
                MessageBox.Show("ERROR: " + e.Error.Message);
                Globals.Log.WriteLogLine(LogType.Error, e.Error.Message);
            }
            else if (dcmaTool != null && !String.IsNullOrEmpty(dcmaTool.LastError))
            {
                MessageBox.Show("ERROR: " + dcmaTool.LastError);
                Globals.Log.WriteLogLine(LogType.Error, dcmaTool.LastError);
            }
            else
            {
                Globals.Log.WriteLogLine(LogType.Info, "14 Pt. Analysis Completed");
                // A cancelled run still logs completion, but no report is written.
                if (!e.Cancelled)
                {
                    // Convert.ToBoolean turns a null result into false. A false value still lets
                    // DisplayResults write a page, just without the summary table and metric
                    // sections.
                    bool haveData = Convert.ToBoolean(e.Result);
                    DisplayResults(haveData);
                }
            }
            // Asks WPF to re-evaluate CanExecute on its commands, so command-bound controls pick
            // up the end of the run without waiting for other input.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Builds the whole report as one HTML string from the dcmaTool field, writes it to
        /// 14ptAssessment.html in the application data folder, copies the status images beside it
        /// and points HTMLResultsSource at the file. The page holds a summary table, report
        /// details, per-metric sections and flagged-task tables; all but the report details need
        /// haveData and a nonzero TotalTaskCount. Links inside the page either jump to anchors
        /// further down or carry metric codes for FilterResultsInProvider.
        /// </summary>
        private void DisplayResults(bool haveData)
        {
            // Null means the run ended before the calculator was created, such as after a criteria
            // library problem, so no file is written and HTMLResultsSource keeps its earlier
            // value.
            if (dcmaTool == null)
            {
                Globals.Log.WriteLogLine(LogType.Info, "dcmalTool == null.");
                return;
            }

            Globals.Log.WriteLogLine(LogType.Info, "Total tasks: " + dcmaTool.TotalTaskCount.ToString());

            string folder = appDataFolder;

            // Scratch values reused by the metric sections: d holds a score, i a count, o a CSS
            // class name or formatted text, has the noncompliant test and image the status icon
            // file name.
            float d;
            int i;
            string o;
            bool has;
            string image;

            StringBuilder htmlsb = new StringBuilder();
            htmlsb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            htmlsb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            htmlsb.AppendLine("<head>");
            htmlsb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            htmlsb.AppendLine("<title>Belrovel Project Analyzer - 14 Point Assessment</title>");
            htmlsb.AppendLine("<script type=\"text/javascript\"> ");
            htmlsb.AppendLine("function printPage() { window.print(); } ");
            htmlsb.AppendLine("function copy_to_clipboard() ");
            htmlsb.AppendLine("{ ");
            htmlsb.AppendLine("document.execCommand(\"SelectAll\") ");
            htmlsb.AppendLine("document.execCommand(\"Copy\") ");
            htmlsb.AppendLine("document.execCommand(\"Unselect\") ");
            htmlsb.AppendLine("} ");
            htmlsb.AppendLine("</script> ");
            htmlsb.AppendLine("<style type=\"text/css\"> ");
            htmlsb.AppendLine("<!-- ");
            htmlsb.AppendLine("body  {font-size: 80%; font-family: \"Lucida Sans Unicode\", \"Lucida Grande\", Sans-Serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000;line-height: 1.6em;}");
            htmlsb.AppendLine("h1 { font-size: 18px; margin: 0; padding: 10px 0; }");
            htmlsb.AppendLine("h2 { font-size: 14px; margin: 0; padding: 10px 0; }");
            htmlsb.AppendLine(".twoColElsLtHdr #container { width: 100%; background: #FFFFFF; margin: 0px auto 0px auto; text-align: left;}");
            htmlsb.AppendLine(".twoColElsLtHdr #header { background: #DDDDDD; } ");
            htmlsb.AppendLine(".twoColElsLtHdr #header h3 { padding: 10px 10px; }");
            htmlsb.AppendLine(".twoColElsLtHdr #mainContent {margin: 0 1.5em 0 1.5em; }");
            htmlsb.AppendLine(".twoColElsLtHdr #chartarea {margin: 0.5em 0.5em 0.5em 0.5em; }");
            htmlsb.AppendLine(".twoColElsLtHdr #footer { padding: 0 10px; background:#DDDDDD;} ");
            htmlsb.AppendLine(".twoColElsLtHdr #footer p {	margin: 0; padding: 10px 0; }");
            htmlsb.AppendLine(".fltrt { float: right;	margin-left: 8px;}");
            htmlsb.AppendLine(".fltlft { float: left;	margin-right: 8px;}");
            htmlsb.AppendLine(".clearfloat { clear:both; height:0; font-size: 1px; line-height: 0px;}");
            htmlsb.AppendLine(".style1 {color: #FF0000;font-weight: bold;}");
            htmlsb.AppendLine(".style2 {color: #990000}");
            htmlsb.AppendLine(".noncompliant {color: red; font-weight: bold; }");
            htmlsb.AppendLine(".compliant {color: DarkGreen; font-weight: bold; }");
            htmlsb.AppendLine(".hor-minimalist-b { font-family: \"Lucida Sans Unicode\", \"Lucida Grande\", Sans-Serif; font-size: 12px; background: #fff; margin: 15px; border-collapse: collapse; text-align: left; }");
            htmlsb.AppendLine(".hor-minimalist-b th { font-size: 14px; font-weight: normal; color: #039; padding: 10px 8px; border-bottom: 2px solid #6678b1; }");
            htmlsb.AppendLine(".hor-minimalist-b td { border-bottom: 1px solid #ccc; color: #669; padding: 6px 8px; }");
            htmlsb.AppendLine(".hor-minimalist-b tbody tr:hover td { color: #009; }");
            htmlsb.AppendLine("--> ");
            htmlsb.AppendLine("</style>");
            // The saved-from-url marker affects how Internet Explorer-based browsers classify this
            // local file when it is opened.
            htmlsb.AppendLine("<!-- saved from url=(0014)about:internet -->");
            htmlsb.AppendLine("</head>");
            htmlsb.AppendLine("<body class=\"twoColElsLtHdr\" scroll=\"auto\">");
            htmlsb.AppendLine("<div id=\"container\">");
            htmlsb.AppendLine(" <div id=\"header\"><h3>14 Point Assessment Results</h3></div>");

            htmlsb.AppendLine("<div id=\"mainContent\">");

            // The summary table appears only when the calculator reported data and counted at
            // least one total task. Otherwise the page goes straight to report details, where a
            // zero task count gets its own explanation.
            if (haveData && dcmaTool.TotalTaskCount > 0)
            {
                htmlsb.AppendLine("<div id=\"chartarea\">");
                htmlsb.AppendLine("<table class=\"hor-minimalist-b\" summary=\"14ptresults\">");
                htmlsb.AppendLine("<thead><tr>");
                htmlsb.AppendLine("<th scope=\"col\" id=\"col1\">&nbsp;</th>");
                htmlsb.AppendLine("<th scope=\"col\" id=\"col2\">Criteria Name</th>");
                htmlsb.AppendLine("<th scope=\"col\" id=\"col3\">Matched</th>");
                // The extra header follows the cached justification flag. The cells under it come
                // from addJustifiedColumnMarkup in metric rows and from explicit blank cells in
                // the relationship-type and critical path rows.
                if (isJustificationEnabled)
                {
                    htmlsb.AppendLine("<th scope=\"col\" id=\"col3\">Justified</th>");
                }
                // Score Result spans two columns: the status icon cell and the formatted score
                // cell.
                htmlsb.AppendLine("<th scope=\"col\" id=\"col3\" colspan=\"2\">Score Result</th>");
                htmlsb.AppendLine("<th scope=\"col\" id=\"col4\">Goal</th></tr></thead>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">1.</td>");
                htmlsb.AppendLine("<td><a href=\"#ml\">Missing Logic</a></td>");
                htmlsb.AppendLine("<td>");
                if (dcmaTool.MissingLogicCount > 0)
                {
                    // The href is a data URL whose text after the 29-character prefix is the
                    // metric code. FilterResultsInProvider cuts that prefix, so this link yields
                    // code 1 and selects the missing-logic task list.
                    htmlsb.AppendLine("<a href=\"data:text/html;charset=utf-8,1\">");
                    htmlsb.Append(dcmaTool.MissingLogicCount);
                    // Pluralizes the label: a count of 1 gives 1 task, any other count gives
                    // tasks.
                    htmlsb.AppendLine(" task" + (dcmaTool.MissingLogicCount == 1 ? "" : "s") + "</a></td>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.AppendLine("</td>");
                // Criterion 1's justified count goes in its own cell when justification is shown.
                // The link prefix 1 becomes code 1j, which selects the justified missing-logic
                // tasks.
                addJustifiedColumnMarkup(htmlsb, 1, dcmaTool.GetMissingLogicJustified().Count, "1");
                // MissingLogicScore is a percentage and turns red only above 5.0. Example: 5.0
                // stays green and 5.01 turns red.
                image = dcmaTool.MissingLogicScore > 5.0f ? "red.gif" : "green.gif";
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.MissingLogicScore));
                if (isJustificationEnabled)
                {
                    // The justified icon is added only when justification is shown and the
                    // calculator reports that justification changed this metric's score.
                    if (dcmaTool.MissingLogicAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>Less than 5%</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">2.</td>");
                htmlsb.AppendLine("<td><a href=\"#haveleads\">Have Leads (Negative Lags)</a></td>");
                htmlsb.AppendLine("<td>");
                if (dcmaTool.TotalLeadCount > 0)
                {
                    htmlsb.AppendLine("<a href=\"data:text/html;charset=utf-8,2\">");
                    // The matched count for leads is TotalLeadCount, and the same value drives the
                    // icon and score cells.
                    htmlsb.Append(dcmaTool.TotalLeadCount);
                    htmlsb.AppendLine(" task" + (dcmaTool.TotalLeadCount == 1 ? "" : "s") + "</a></td>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.AppendLine("</td>");
                addJustifiedColumnMarkup(htmlsb, 2, dcmaTool.GetLeadJustified().Count, "2");
                // Leads are judged on the count rather than a percentage: any lead at all shows
                // red, and the score cell prints the count with task or tasks in place of a
                // formatted percentage.
                image = dcmaTool.TotalLeadCount > 0 ? "red.gif" : "green.gif";
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + dcmaTool.TotalLeadCount + " task" + (dcmaTool.TotalLeadCount == 1 ? "" : "s"));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.LeadAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.Append("</td>");
                htmlsb.AppendLine("<td>0 tasks</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">3.</td>");
                htmlsb.AppendLine("<td><a href=\"#havelags\">Have Lags</a></td>");
                htmlsb.AppendLine("<td>");
                if (dcmaTool.TotalLagCount > 0)
                {
                    // Code 3 selects the lag task list in FilterResultsInProvider.
                    htmlsb.AppendLine("<a href=\"data:text/html;charset=utf-8,3\">");
                    htmlsb.Append(dcmaTool.TotalLagCount);
                    htmlsb.AppendLine(" task" + (dcmaTool.TotalLagCount == 1 ? "" : "s") + "</a></td>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.AppendLine("</td>");

                addJustifiedColumnMarkup(htmlsb, 3, dcmaTool.GetLagJustified().Count, "3");

                // Lags are judged on HaveLagScore, a percentage, while the matched cell shows
                // TotalLagCount.
                image = dcmaTool.HaveLagScore > 5.0f ? "red.gif" : "green.gif";
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.HaveLagScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.LagAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.Append("</td>");
                htmlsb.AppendLine("<td>Less than 5%</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">4.</td>");
                htmlsb.AppendLine("<td>Relationship Types</td>");
                htmlsb.AppendLine("<td>");
                if (dcmaTool.RelTypeTaskCount > 0)
                {
                    // Code 4 selects the tasks flagged by the relationship-type check.
                    htmlsb.AppendLine("<a href=\"data:text/html;charset=utf-8,4\">");
                    htmlsb.Append(dcmaTool.RelTypeTaskCount);
                    htmlsb.AppendLine(" task" + (dcmaTool.RelTypeTaskCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.AppendLine("</td>");
                addJustifiedColumnMarkup(htmlsb, 4, dcmaTool.GetRelTypeJustified().Count, "4");
                // The relationship-type sub-rows share one justified flag: if any of the four link
                // types is affected by justification, FS, FF plus SS and SF all show the icon.
                bool relTypeJustFlag = (dcmaTool.FSTypeAffectedByJustification || dcmaTool.FFTypeAffectedByJustification || dcmaTool.SFTypeAffectedByJustification || dcmaTool.SSTypeAffectedByJustification);
                // Row 4 works as a heading. Its three trailing cells stay blank because the scores
                // live in the sub-rows below.
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#reltypes\">Finish to Start</a></td>");
                htmlsb.AppendLine("<td>");
                htmlsb.Append(dcmaTool.GetLinkCountByType("FS"));
                // GetLinkCountByType is keyed by the link type code, and these sub-rows count
                // links rather than tasks.
                htmlsb.AppendLine(" link" + (dcmaTool.GetLinkCountByType("FS") == 1 ? "" : "s") + "</td>");
                // Sub-rows have no justified count of their own, so a blank cell keeps the columns
                // aligned when the Justified header is present.
                if (isJustificationEnabled)
                {
                    htmlsb.AppendLine("<td>&nbsp;</td>");
                }
                // For finish-to-start a low score is bad: 90.0 or below is red. Example: 90.0 is
                // red and 90.01 is green.
                image = (dcmaTool.FSScore <= 90.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.FSScore));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>90% or greater</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#reltypes\">FF&nbsp;plus&nbsp;SS</a></td>");
                htmlsb.AppendLine("<td>");
                // FF and SS links are added together to go with the combined FFSSScore. Example: 3
                // FF links and 2 SS links print as 5 links.
                int ffsslinkcount = dcmaTool.GetLinkCountByType("FF") + dcmaTool.GetLinkCountByType("SS");
                htmlsb.Append(ffsslinkcount);
                htmlsb.AppendLine(" link" + (ffsslinkcount == 1 ? "" : "s") + "</td>");
                if (isJustificationEnabled)
                {
                    htmlsb.AppendLine("<td>&nbsp;</td>");
                }
                // The combined FF plus SS score turns red above 10.0.
                image = (dcmaTool.FFSSScore > 10.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.FFSSScore));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>Less than 10%</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#reltypes\">Start to Finish</a></td>");
                htmlsb.AppendLine("<td>");
                htmlsb.Append(dcmaTool.GetLinkCountByType("SF"));
                htmlsb.AppendLine(" link" + (dcmaTool.GetLinkCountByType("SF") == 1 ? "" : "s") + "</td>");
                if (isJustificationEnabled)
                {
                    htmlsb.AppendLine("<td>&nbsp;</td>");
                }
                // Any start-to-finish score above zero is red.
                image = (dcmaTool.SFScore > 0.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.SFScore));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>0 tasks</td>");
                htmlsb.AppendLine("</tr>");

                // From criterion 5 on, the icon is chosen before the row starts, and the value is
                // the same as picking it mid-row.
                image = (dcmaTool.HardConstraintScore > 5.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">5.</td>");
                htmlsb.AppendLine("<td><a href=\"#hc\">Hard Constraints</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.HardConstraintCount > 0)
                {
                    // The link text and its count go out on one line, with a capital Task label,
                    // still ending in the closing anchor before the cell closes.
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,5\">" + dcmaTool.HardConstraintCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.HardConstraintCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 5, dcmaTool.GetHardConstraintJustified().Count, "5");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.HardConstraintScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.HardConstraintAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>5% or less</td>");
                htmlsb.AppendLine("</tr>");

                // High float, negative float and high duration follow the hard-constraint pattern
                // with codes 6, 7 and 8 and the same 5.0 threshold.
                image = (dcmaTool.HighFloatScore > 5.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">6.</td>");
                htmlsb.AppendLine("<td><a href=\"#hf\">High Float</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.HighFloatCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,6\">" + dcmaTool.HighFloatCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.HighFloatCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 6, dcmaTool.GetHighFloatJustified().Count, "6");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.HighFloatScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.HighFloatAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>Less than 5%</td>");
                htmlsb.AppendLine("</tr>");

                image = (dcmaTool.NegativeFloatScore > 5.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">7.</td>");
                htmlsb.AppendLine("<td><a href=\"#nf\">Negative Float</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.NegativeFloatCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,7\">" + dcmaTool.NegativeFloatCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.NegativeFloatCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 7, dcmaTool.GetNegativeFloatJustified().Count, "7");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.NegativeFloatScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.NegativeFloatAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>Less than 5%</td>");
                htmlsb.AppendLine("</tr>");

                image = (dcmaTool.HighDurationScore > 5.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">8.</td>");
                htmlsb.AppendLine("<td><a href=\"#hd\">High Duration</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.HighDurationCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,8\">" + dcmaTool.HighDurationCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.HighDurationCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 8, dcmaTool.GetHighDurationJustified().Count, "8");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.HighDurationScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.HighDurationAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>Less than 5%</td>");
                htmlsb.AppendLine("</tr>");

                // Row 9 heads the two invalid-date sub-rows that follow.
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">9.</td>");
                htmlsb.AppendLine("<td>Invalid Dates</td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("</tr>");

                // Forecast and actual date rows turn red on any score above zero.
                image = (dcmaTool.InvalidForecastDatesScore > 0.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#id\">Invalid Forecast Dates</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.InvalidForecastDatesCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,9f\">" + dcmaTool.InvalidForecastDatesCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.InvalidForecastDatesCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                // Invalid forecast dates use criterion 99 with prefix 9f, giving justified code
                // 9fj. Invalid actual dates below use criterion 9 with prefix 9a and code 9aj.
                addJustifiedColumnMarkup(htmlsb, 99, dcmaTool.GetInvalidForecastDatesJustified().Count, "9f");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.InvalidForecastDatesScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.InvalidForecastDatesAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>0 tasks</td>");
                htmlsb.AppendLine("</tr>");

                image = (dcmaTool.InvalidActualDatesScore > 0.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;&nbsp;&nbsp;&nbsp;<a href=\"#id\">Invalid Actual Dates</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.InvalidActualDatesCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,9a\">" + dcmaTool.InvalidActualDatesCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.InvalidActualDatesCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 9, dcmaTool.GetInvalidActualDatesJustified().Count, "9a");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.InvalidActualDatesScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.InvalidActualDatesAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>0 tasks</td>");
                htmlsb.AppendLine("</tr>");

                // No assigned resources has a goal of zero, so any score above 0.0 is red.
                image = (dcmaTool.NoAssignedResourcesScore > 0.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">10.</td>");
                htmlsb.AppendLine("<td><a href=\"#nar\">No Assigned Resources</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.NoAssignedResourcesCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,10\">" + dcmaTool.NoAssignedResourcesCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.NoAssignedResourcesCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 10, dcmaTool.GetResourcesJustified().Count, "10");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.NoAssignedResourcesScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.ResourcesAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>0 tasks</td>");
                htmlsb.AppendLine("</tr>");

                // Missed tasks turn red above 5.0, like missing logic.
                image = (dcmaTool.MissedTasksScore > 5.0f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">11.</td>");
                htmlsb.AppendLine("<td><a href=\"#mt\">Missed Tasks</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.MissedTasksCount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,11\">" + dcmaTool.MissedTasksCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.MissedTasksCount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 11, dcmaTool.GetMissedJustified().Count, "11");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.MissedTasksScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.MissedAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>Less than 5%</td>");
                htmlsb.AppendLine("</tr>");

                // The critical path test is not calculated. The row only says to run it manually
                // and links to the instructions in its section.
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">12.</td>");
                htmlsb.AppendLine("<td><a href=\"#cpt\">Critical Path Test</a></td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                htmlsb.AppendLine("<td>&nbsp;</td>");
                // The blank cell appears only when the Justified header does, keeping this row
                // aligned with the others.
                if (isJustificationEnabled)
                {
                    htmlsb.AppendLine("<td>&nbsp;</td>");
                }
                htmlsb.AppendLine("<td>Run&nbsp;manually</td>");
                htmlsb.AppendLine("<td>Critical&nbsp;path&nbsp;slips correctly</td>");
                htmlsb.AppendLine("</tr>");

                // CPLI is a ratio, not a percentage, so anything below 0.95 is red.
                image = (dcmaTool.CPLIScore < .95f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">13.</td>");
                htmlsb.AppendLine("<td><a href=\"#cpli\">Critical Path Length Index</a></td>");
                htmlsb.Append("<td>&nbsp;</td>");
                // CPLI has no matched count, so a blank cell comes before its justified column.
                addJustifiedColumnMarkup(htmlsb, 13, dcmaTool.GetCPLIJustified().Count, "13");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                // The CPLI score is printed with the float's default ToString rather than
                // FormatScore, so it gets no percent sign and cannot set hadOverflowScore.
                htmlsb.AppendLine("<td>" + dcmaTool.CPLIScore);
                if (isJustificationEnabled)
                {
                    if (dcmaTool.CPLIAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.Append("</td>");
                htmlsb.AppendLine("<td>0.95 or greater</td>");
                htmlsb.AppendLine("</tr>");

                // The image for BEI follows the traditional score that the cell shows as a ratio
                // with no percent sign.
                image = (dcmaTool.TraditionalBEIScore < .95f ? "red.gif" : "green.gif");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"right\">14.</td>");
                htmlsb.AppendLine("<td><a href=\"#bei\">Baseline Execution Index</a></td>");
                htmlsb.Append("<td>");
                if (dcmaTool.RevisedBEICount > 0)
                {
                    htmlsb.Append("<a href=\"data:text/html;charset=utf-8,14t\">" + dcmaTool.RevisedBEICount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.RevisedBEICount == 1 ? "" : "s") + "</a>");
                }
                else
                {
                    htmlsb.AppendLine("0 tasks");
                }
                htmlsb.Append("</td>");
                addJustifiedColumnMarkup(htmlsb, 14, dcmaTool.GetBEIJustified().Count, "14");
                htmlsb.AppendLine("<td><img src=\"" + image + "\" width=\"16\" height=\"16\" /></td>");
                // The BEI score is a ratio, so it is formatted without a percent sign, e.g. 0.9 as
                // 0.90.
                htmlsb.AppendLine("<td>" + FormatScore(dcmaTool.TraditionalBEIScore, false));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.BEIAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</td>");
                htmlsb.AppendLine("<td>0.95 or greater</td>");
                htmlsb.AppendLine("</tr>");

                htmlsb.AppendLine("</table>");
                htmlsb.AppendLine("</div>");
            }

            // The report details, message list and calculation notes are written whether or not
            // data exists.
            htmlsb.AppendLine("<br/><h2>Report Details</h2>");
            // The date uses the current culture's short date format at the moment the report is
            // built.
            htmlsb.AppendLine("<p>Date of Report: <strong>" + System.DateTime.Now.ToShortDateString() + "</strong></p>");

            List<string> l;
            // Each calculator message becomes one table row, inserted into the markup as it is.
            if (dcmaTool.Messages.Count > 0)
            {
                l = dcmaTool.Messages;
                htmlsb.AppendLine("<table class=\"hor-minimalist-b\">");
                foreach (string s in l)
                {
                    htmlsb.AppendLine("<tr><td>" + s + "</td></tr>");
                }
                htmlsb.AppendLine("</table><br />&nbsp;<br />");
            }
            // A zero total-task count gets an explanatory note. The metric sections are skipped
            // because the next test also needs a nonzero count.
            if (dcmaTool.TotalTaskCount == 0)
            {
                htmlsb.AppendLine("<table class=\"hor-minimalist-b\">");
                htmlsb.AppendLine("<tr><td>This project contained 0 total tasks.  Total tasks are required for most of the calculations in the 14 point assessment.  A total task is a non-summary, non-LOE task with a baseline duration greater than 0.  You may need to add durations and/or baseline your schedule to get a valid 14 point assessment report.</td></tr></table>");
            }

            htmlsb.AppendLine("<h2>Calculation Information</h2>");
            htmlsb.AppendLine("<p>Our calculations are performed in accordance with the standards set forth by DCMA.  To review the calculations in detail, please visit the <a target=_blank href=\"http://guidebook.dcma.mil/51/index.cfm#tools\">DCMA Tools & Guidance website</a>.</p>");
            // Same test as the summary table, so the metric sections and flagged tables appear
            // exactly when the summary does.
            if (haveData && dcmaTool.TotalTaskCount > 0)
            {
                // Stays false for the rest of this method, so each !isUNCEFACT branch below writes
                // its filter link, and each addJustificationLinks call gets false as well.
                bool isUNCEFACT = false;

                htmlsb.AppendLine("<table class=\"hor-minimalist-b\">");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td valign=\"top\">Total Tasks</td>");
                // The counts in this table come straight from the calculator; the third column
                // describes each count for the reader.
                htmlsb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.TotalTaskCount + "</strong></td>");
                htmlsb.AppendLine("<td valign=\"top\">Non-summary, non-subproject, non-LOE, non-milestone.</td>");
                htmlsb.AppendLine("</tr>");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td valign=\"top\">Complete Tasks</td>");
                htmlsb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.CompleteTaskCount + "</strong></td>");
                htmlsb.AppendLine("<td valign=\"top\">Of Total Tasks, tasks that are 100% complete.</td>");
                htmlsb.AppendLine("</tr>");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td valign=\"top\">Incomplete Tasks</td>");
                htmlsb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.IncompleteTaskCount + "</strong></td>");
                htmlsb.AppendLine("<td valign=\"top\">Of Total Tasks, tasks that are not 100% complete.</td>");
                htmlsb.AppendLine("</tr>");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td valign=\"top\">Baselined as Complete Tasks</td>");
                htmlsb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.BaselinedAsCompleteCount + "</strong></td>");
                htmlsb.AppendLine("<td valign=\"top\">Of Total Tasks, tasks that are baselined to finish on or before the status date.</td>");
                htmlsb.AppendLine("</tr>");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td valign=\"top\">Baseline Task Count (for BEI)</td>");
                htmlsb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.BEIBaselineCount + "</strong></td>");
                htmlsb.AppendLine("<td valign=\"top\">Baselined As Complete Tasks Plus Tasks Missing a Baseline.</td>");
                htmlsb.AppendLine("</tr>");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td valign=\"top\">Relationship Count</td>");
                htmlsb.AppendLine("<td valign=\"top\"><strong>" + dcmaTool.TotalLinks + "</strong></td>");
                htmlsb.AppendLine("<td valign=\"top\">Of Total Tasks that are incomplete, the number of dependencies between tasks.</td>");
                htmlsb.AppendLine("</tr>");
                htmlsb.AppendLine("</table>");

                // Each metric section from here on follows one pattern: an anchor matching the
                // summary link, a heading and explanation, the score inside a compliant or
                // noncompliant span with an optional justified icon, the flagged count linking to
                // its task table, a filter link, and justification links.
                htmlsb.AppendLine("<a name=\"ml\">");
                htmlsb.AppendLine("<h2>1. Missing Logic</h2>");
                htmlsb.AppendLine("This metric helps you see how well the tasks in the schedule are linked together.  A schedule with more than 5% of its tasks missing predecessors or successors may indicate problems with its logic.<p>");
                htmlsb.AppendLine("The links should be examined to make sure that they make sense.<p>");

                htmlsb.AppendLine("Score: ");
                d = dcmaTool.MissingLogicScore;
                // The span class uses the same threshold as the summary icon: above 5.0 is
                // noncompliant.
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.AppendLine(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.MissingLogicAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (dcmaTool.MissingLogicCount > 0)
                {
                    // The count links to the missingLogicTasks anchor of the flagged-task table
                    // further down.
                    htmlsb.Append("Missing Logic: <a href=\"#missingLogicTasks\">" + dcmaTool.MissingLogicCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.MissingLogicCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,1\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Missing Logic: 0 Tasks");
                }

                // Adds the justified count only when at least one task was justified. Anchor name
                // missingLogicTasks becomes #missingLogicTasksJustified, the anchor of the
                // justified table.
                addJustificationLinks(htmlsb, dcmaTool.GetMissingLogicJustified().Count, "missingLogicTasks", isUNCEFACT, "1");

                htmlsb.AppendLine("<a name=\"haveleads\" />");
                htmlsb.AppendLine("<h2>2. Have Leads (Negative Lag)</h2>");
                htmlsb.AppendLine("Having leads (negative lag) in a schedule makes it harder to analyze the critical path, distorts the total float in a schedule, and may cause resource conflicts. For these reasons, using leads in a schedule is not encouraged and the goal is 0%.<p>");
                htmlsb.AppendLine("Score: ");
                // i holds HaveLeadCount and d holds TotalLeadCount as a float. Compliance and the
                // zero test use d, while the task link text uses i.
                i = dcmaTool.HaveLeadCount;
                d = dcmaTool.TotalLeadCount;
                has = d > 0.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                // The score shows the lead count first and HaveLeadScore in parentheses, e.g. 3
                // (1.50%).
                htmlsb.Append(dcmaTool.TotalLeadCount + " (");
                float leadScore = dcmaTool.HaveLeadScore;
                htmlsb.Append(FormatScore(leadScore));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.LeadAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine(")</span><p>");
                if (d == 0)
                {
                    htmlsb.AppendLine("Have Leads: 0 links");
                }
                else
                {
                    htmlsb.Append("Have Leads: <a href=\"#haveLeadTasks\">" + i);
                    htmlsb.AppendLine(" Task" + (i == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,2\">Filter in project platform</a>");
                    }
                }

                addJustificationLinks(htmlsb, dcmaTool.GetLeadJustified().Count, "haveLeadTasks", isUNCEFACT, "2");

                htmlsb.AppendLine("<a name=\"havelags\" />");
                htmlsb.AppendLine("<h2>3. Have Lags</h2>");
                htmlsb.AppendLine("Having lags in a schedule makes it harder to analyze the critical path and can be used to manipulate float or constrain the schedule.  The goal is 5% or less.<p>");
                htmlsb.AppendLine("Score: ");
                // haveLagCount is the number of tasks with lags and i is the number of lag links. The
                // zero test uses links, and the link text uses tasks.
                int haveLagCount = dcmaTool.HaveLagCount;
                i = dcmaTool.TotalLagCount;
                d = dcmaTool.HaveLagScore;
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                // Like leads, the lag score prints the count with the percentage in parentheses,
                // such as 4 (2.00%).
                htmlsb.Append(i + " (");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.LagAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine(")</span>");
                htmlsb.AppendLine("<p>");
                if (i == 0)
                {
                    htmlsb.AppendLine("Have Lags: 0 Links");
                }
                else
                {
                    htmlsb.Append("Have Lags: <a href=\"#haveLagTasks\">" + haveLagCount);
                    htmlsb.AppendLine(" Task" + (haveLagCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,3\">Filter in project platform</a>");
                    }
                }

                addJustificationLinks(htmlsb, dcmaTool.GetLagJustified().Count, "haveLagTasks", isUNCEFACT, "3");

                // Computed again here because the summary table's variable of the same name only
                // lives in the earlier block.
                bool relTypeJustFlag = (dcmaTool.FSTypeAffectedByJustification || dcmaTool.FFTypeAffectedByJustification || dcmaTool.SFTypeAffectedByJustification || dcmaTool.SSTypeAffectedByJustification);

                htmlsb.AppendLine("<a name=\"reltypes\" />");
                htmlsb.AppendLine("<h2>4. Relationship Types</h2>");
                htmlsb.AppendLine("The Finish-to-Start relationship should account for at least 90% of the links ");
                htmlsb.AppendLine("between tasks.  Finish-to-Finish and Start-to-Start relationships should be used sparingly (goal: < 10% combined). ");
                htmlsb.AppendLine("Start-to-Finish relationship types should only be used with good justification (goal: 0%).<p>");

                htmlsb.AppendLine("Scores:<p>");
                // A small table pairs each link type's count with its score. FF and SS share one
                // score cell that spans both of their rows through rowspan 2.
                htmlsb.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"left\" valign=\"middle\">FS Links</td>");
                htmlsb.AppendLine("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("FS") + "</td>");
                htmlsb.AppendLine("<td align=\"right\" valign=\"middle\">");
                d = dcmaTool.FSScore;
                has = d <= 90.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                // With percentage false, the score prints with two decimals and no percent sign,
                // e.g. 92.5 as 92.50.
                htmlsb.Append(FormatScore(d, false));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.Append("</span></td></tr>");
                htmlsb.Append("<tr>");
                htmlsb.Append("<td align=\"left\" valign=\"middle\">FF Links</td>");
                htmlsb.Append("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("FF") + "</td>");
                htmlsb.Append("<td rowspan=\"2\" align=\"right\" valign=\"middle\">");
                d = dcmaTool.FFSSScore;
                has = d > 10.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.Append("</span></td></tr>");
                htmlsb.Append("<tr>");
                htmlsb.Append("<td align=\"left\" valign=\"middle\">SS Links</td>");
                htmlsb.Append("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("SS") + "</td>");
                htmlsb.Append("</tr>");
                d = dcmaTool.SFScore;
                has = d > 0.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.AppendLine("<tr>");
                htmlsb.AppendLine("<td align=\"left\" valign=\"middle\">SF Links</td>");
                htmlsb.AppendLine("<td align=\"right\" valign=\"middle\">" + dcmaTool.GetLinkCountByType("SF") + "</td>");
                htmlsb.AppendLine("<td align=\"right\" valign=\"middle\">");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d, false));
                if (isJustificationEnabled)
                {
                    if (relTypeJustFlag)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.Append("</span></td></tr>");
                htmlsb.Append("</table><p>");
                // The relationship-type count links to the relTypeTasks table, and code 4 filters
                // the same tasks in the project.
                if (dcmaTool.RelTypeTaskCount > 0)
                {
                    htmlsb.Append("Relationship Type: <a href=\"#relTypeTasks\">" + dcmaTool.RelTypeTaskCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.RelTypeTaskCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,4\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Relationship Type: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetRelTypeJustified().Count, "relTypeTasks", isUNCEFACT, "4");

                htmlsb.AppendLine("<a name=\"hc\" />");
                htmlsb.AppendLine("<h2>5. Hard Constraints</h2>");
                htmlsb.AppendLine("The use of Hard Constraints prevent the schedule from being driven by links and should only be used with good justification.  The number of tasks with hard constraints should not exceed 5%.<p>");
                htmlsb.AppendLine("Score: ");
                // Hard constraints use the 5.0 threshold, matching the summary icon.
                d = dcmaTool.HardConstraintScore;
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.HardConstraintAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (dcmaTool.HardConstraintCount > 0)
                {
                    htmlsb.Append("Hard Constraints: <a href=\"#hcTasks\">" + dcmaTool.HardConstraintCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.HardConstraintCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,5\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Hard Constraints: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetHardConstraintJustified().Count, "hcTasks", isUNCEFACT, "5");

                // Counts per hard constraint type follow the justification links; four constraint
                // types are listed.
                htmlsb.AppendLine("<p>Must Start On: " + dcmaTool.GetConstraintCountByType(ConstraintType.MustStartOn) + " task(s).<br />");
                htmlsb.AppendLine("Must Finish On: " + dcmaTool.GetConstraintCountByType(ConstraintType.MustFinishOn) + " task(s).<br />");
                htmlsb.AppendLine("Start No Later Than: " + dcmaTool.GetConstraintCountByType(ConstraintType.SNLT) + " task(s).<br />");
                htmlsb.AppendLine("Finish No Later Than: " + dcmaTool.GetConstraintCountByType(ConstraintType.FNLT) + " task(s).<br />");

                htmlsb.AppendLine("<a name=\"hf\" />");
                htmlsb.AppendLine("<h2>6. High Float</h2>");
                htmlsb.AppendLine("If more than 5% of tasks have float higher than 44 working days, the network might not have the proper logic.<p>");
                htmlsb.AppendLine("Score: ");
                // High float uses the same 5.0 threshold as the summary row, and its count links
                // to hfTasks.
                d = dcmaTool.HighFloatScore;
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.HighFloatAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (dcmaTool.HighFloatCount > 0)
                {
                    htmlsb.Append("High Float: <a href=\"#hfTasks\">" + dcmaTool.HighFloatCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.HighFloatCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,6\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("High Float: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetHighFloatJustified().Count, "hfTasks", isUNCEFACT, "6");

                htmlsb.AppendLine("<a name=\"nf\" />");
                htmlsb.AppendLine("<h2>7. Negative Float</h2>");
                htmlsb.AppendLine("If more than 5% of tasks have negative float (less than 0 working days), there should be a corrective action plan to mitigate the negative float.<p>");
                htmlsb.AppendLine("Score: ");
                // Negative float uses the same 5.0 threshold, with anchor nfTasks and code 7.
                d = dcmaTool.NegativeFloatScore;
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.NegativeFloatAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (dcmaTool.NegativeFloatCount > 0)
                {
                    htmlsb.Append("Negative Float: <a href=\"#nfTasks\">" + dcmaTool.NegativeFloatCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.NegativeFloatCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,7\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Negative Float: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetNegativeFloatJustified().Count, "nfTasks", isUNCEFACT, "7");

                htmlsb.AppendLine("<a name=\"hd\" />");
                htmlsb.AppendLine("<h2>8. High Duration</h2>");
                htmlsb.AppendLine("If more than 5% of tasks have a duration of greater than 44 days, the project may be difficult to manage.  The tasks should be broken up into two or more discrete tasks.<p>");
                htmlsb.AppendLine("Score: ");
                // High duration uses the same 5.0 threshold, with anchor hdTasks and code 8.
                d = dcmaTool.HighDurationScore;
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.HighDurationAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (dcmaTool.HighDurationCount > 0)
                {
                    htmlsb.Append("High Duration: <a href=\"#hdTasks\">" + dcmaTool.HighDurationCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.HighDurationCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,8\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("High Duration: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetHighDurationJustified().Count, "hdTasks", isUNCEFACT, "8");

                htmlsb.AppendLine("<a name=\"id\" />");
                htmlsb.AppendLine("<h2>9. Invalid Dates</h2>");
                htmlsb.AppendLine("Tasks that haven't yet started should not have projected start or finish dates before the status date.  If they do, we know already that they're wrong.  For the same reason, there should not be any actual start dates after the status date. The goal for both metrics is 0%<p>");
                htmlsb.AppendLine("Scores:<p>");
                // Invalid dates judge compliance on the count instead of the score, so any flagged
                // task is noncompliant.
                i = dcmaTool.InvalidForecastDatesCount;
                has = (i > 0);
                o = (has ? "noncompliant" : "compliant");
                htmlsb.AppendLine("Invalid Forecast Dates: ");
                htmlsb.Append("<span class=\"" + o + "\">");
                // o is reused here to hold the formatted score after serving as the class name.
                o = FormatScore(dcmaTool.InvalidForecastDatesScore);
                htmlsb.Append(" (" + o + ")");
                if (isJustificationEnabled)
                {
                    if (dcmaTool.InvalidForecastDatesAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>&nbsp;&nbsp;&nbsp;");
                if (i == 0)
                {
                    // With no flagged tasks, a fixed compliant 0.0% follows the score.
                    htmlsb.AppendLine("0 Tasks <span class=\"compliant\">(0.0%)</span>");
                }
                else
                {
                    htmlsb.Append("<a href=\"#ifdTasks\">" + i + " Task" + (i == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,9f\">Filter in project platform</a>");
                    }
                }

                addJustificationLinks(htmlsb, dcmaTool.GetInvalidForecastDatesJustified().Count, "ifdTasks", isUNCEFACT, "9f");

                // The actual-date block repeats the forecast-date steps with anchor iadTasks and
                // codes 9a and 9aj.
                i = dcmaTool.InvalidActualDatesCount;
                has = (i > 0);
                o = (has ? "noncompliant" : "compliant");
                htmlsb.AppendLine("<br />Invalid Actual Dates: ");
                htmlsb.Append("<span class=\"" + o + "\">");
                o = FormatScore(dcmaTool.InvalidActualDatesScore);
                htmlsb.Append(" (" + o + ")");
                if (isJustificationEnabled)
                {
                    if (dcmaTool.InvalidActualDatesAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>&nbsp;&nbsp;&nbsp;");
                if (i == 0)
                {
                    htmlsb.AppendLine("0 Tasks <span class=\"compliant\">(0.0%)</span>");
                }
                else
                {
                    htmlsb.Append("<a href=\"#iadTasks\">" + i + " Task" + (i == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,9a\">Filter in project platform</a><p>");
                    }
                }

                addJustificationLinks(htmlsb, dcmaTool.GetInvalidActualDatesJustified().Count, "iadTasks", isUNCEFACT, "9a");
                
                htmlsb.AppendLine("<a name=\"nar\" />");
                htmlsb.AppendLine("<h2>10. No Assigned Resources</h2>");
                htmlsb.AppendLine("Tasks that have at least one day of duration should have baseline work and/or cost assigned.  Otherwise, cost projections for the project will not be valid.  The goal is 0%.<p>");
                htmlsb.AppendLine("Score: ");
                // Compliance uses the count, so one task without resources is noncompliant even if
                // its score would print as 0.00%.
                i = dcmaTool.NoAssignedResourcesCount;
                d = dcmaTool.NoAssignedResourcesScore;
                has = (i > 0);
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.ResourcesAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (i > 0)
                {
                    htmlsb.Append("No Assigned Resources: <a href=\"#narTasks\">" + i);
                    htmlsb.AppendLine(" Task" + (i == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,10\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("No Assigned Resources: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetResourcesJustified().Count, "narTasks", isUNCEFACT, "10");

                htmlsb.AppendLine("<a name=\"mt\" />");
                htmlsb.AppendLine("<h2>11. Missed Tasks</h2>");
                htmlsb.AppendLine("If more than 5% of tasks were missed, the schedule is not adequately meeting the baseline plan. Missed tasks are indicated with a Finish Variance greater than 0.<p>");
                htmlsb.AppendLine("Score: ");
                // Missed tasks turn noncompliant above 5.0, with anchor missedTasks and code 11.
                d = dcmaTool.MissedTasksScore;
                has = d > 5.00f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.MissedAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                if (dcmaTool.MissedTasksCount > 0)
                {
                    htmlsb.Append("Missed Tasks: <a href=\"#missedTasks\">" + dcmaTool.MissedTasksCount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.MissedTasksCount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,11\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Missed Tasks: 0 Tasks");
                }

                addJustificationLinks(htmlsb, dcmaTool.GetMissedJustified().Count, "missedTasks", isUNCEFACT, "11");

                htmlsb.AppendLine("<a name=\"cpt\" />");
                htmlsb.AppendLine("<h2>12. Critical Path Test</h2>");
                // The critical path test section only writes fixed instructions; nothing from the
                // calculator is read here.
                htmlsb.AppendLine("This test must be run manually, using instructions shown below.<p>");
                htmlsb.AppendLine("The purpose of the test is to check the integrity of the critical path by ");
                htmlsb.AppendLine("making sure a delay introduced into the path has the appropriate impact on ");
                htmlsb.AppendLine("the end date.<p>");

                htmlsb.AppendLine("<strong>Instructions:<br></strong>");
                htmlsb.AppendLine("<ol>");
                htmlsb.AppendLine("<li>Use the Belrovel Longest Path Tool to calculate the longest chain of tasks from the ");
                htmlsb.AppendLine("status date to the project completion date (or a major project milestone.</li>");
                htmlsb.AppendLine("<li>Make a note of the Early Finish date of the task at the end of the longest path.</li>");
                htmlsb.AppendLine("<li><i>On a copy of the project schedule</i>, select a task at the beginning ");
                htmlsb.AppendLine("of the longest path and add 600 days to the Remaining Duration.</li>");
                htmlsb.AppendLine("<li>Compare the new value of the Early Finish date on the last task in the longest path and ");
                htmlsb.AppendLine("verify that it slipped by 600 days.</li>");
                htmlsb.AppendLine("</ol>");
                htmlsb.AppendLine("If the task slipped by 600 days, the critical path is sound and this test passes.  If it did not slip by 600 days,");
                htmlsb.AppendLine("it is likely that there are one or more problems affecting the integrity of the critical path. ");

                htmlsb.AppendLine("<a name=\"cpli\" />");
                htmlsb.AppendLine("<h2>13. Critical Path Length Index (CPLI)</h2>");
                htmlsb.AppendLine("The CPLI gives you an indicator on the likelihood of completing the schedule on time.  ");
                htmlsb.AppendLine("It is the critical path length plus the float divided by the critical path length.");
                htmlsb.AppendLine("The goal is to have a CPLI of 0.95 or greater.");
                htmlsb.AppendLine("<p>");

                htmlsb.AppendLine("In November 2009, DCMA updated their guidelines for calculating CPLI. ");
                htmlsb.AppendLine("They now recommend a methodology that is consistent with the DCMA TripWire ");
                htmlsb.AppendLine("methodology for determining the Critical Path Length Index (CPLI).");
                htmlsb.AppendLine("Specifically, the \"Constraint Method\" for finding the critical path is ");
                htmlsb.AppendLine("recommended prior to determining the critical path length and total float ");
                htmlsb.AppendLine("variables in the CPLI equation.");
                htmlsb.AppendLine("<p>");
                htmlsb.AppendLine("");

                htmlsb.AppendLine("<strong>Instructions:<br></strong>");
                htmlsb.AppendLine("<ol>");
                htmlsb.AppendLine("<li>Use the <a href=\"#opencplihelp\">");
                htmlsb.AppendLine("Constraint Method</a> to calculate the critical path.</a></li>");
                htmlsb.AppendLine("<li>Use the Total Float value on the final task/milestone</li>");
                htmlsb.AppendLine("<li>The numerator is the critical path length plus the total float value.</li>");
                htmlsb.AppendLine("<li>The denominator is the critical path length.</li>");
                htmlsb.AppendLine("<li>Divide the numerator by the denominator to calculate the CPLI.</li>");
                htmlsb.AppendLine("</ol>");

                // Latest-finish details appear only when the calculator found such a task. The
                // task name is HTML-encoded because it comes from the schedule.
                if (dcmaTool.LatestFinishTask != null)
                {
                    htmlsb.AppendLine("Latest Finish Date: " + dcmaTool.LatestFinish.ToString("MM/dd/yyyy") + "<br>");
                    htmlsb.AppendLine("Task With Latest Finish Date: " + WebUtility.HtmlEncode(dcmaTool.LatestFinishTask.Name) + "<br>");
                }

                // The length prints with two decimals and the float with three, e.g. 120.50 days
                // and 3.250 days.
                float length = dcmaTool.CPLILengthInDays;
                htmlsb.AppendLine("Critical Path Length: " + length.ToString("f2") + " days<br>");
                float cpFloat = dcmaTool.CPLIFloatInDays;
                htmlsb.AppendLine("Total Float: " + cpFloat.ToString("f3") + " days<p>");
                htmlsb.AppendLine("CPLI: ");
                // Three outcomes: a positive length prints the score to six decimals and judges it
                // against 0.95; a score of exactly -1 shows the calculator's error text; anything
                // else shows only could not be calculated.
                if (dcmaTool.CPLILength > 0)
                {
                    d = dcmaTool.CPLIScore;
                    has = d < 0.95f;
                    o = (has ? "noncompliant" : "compliant");
                    htmlsb.Append("<span class=\"" + o + "\">");
                    htmlsb.Append(d.ToString("f6"));
                    if (isJustificationEnabled)
                    {
                        if (dcmaTool.CPLIAffectedByJustification)
                        {
                            htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                        }
                    }
                    htmlsb.AppendLine("</span>");
                    htmlsb.AppendLine("<p>");
                }
                else if (dcmaTool.CPLIScore == -1)
                {
                    htmlsb.AppendLine("could not be calculated.<p>" + dcmaTool.CPLIErrorText + "</p>");
                }
                else
                {
                    htmlsb.AppendLine("could not be calculated.");
                }
                // The CPLI anchor name is CPLITasks, so its justified link targets
                // #CPLITasksJustified in the flagged-task tables.
                addJustificationLinks(htmlsb, dcmaTool.GetCPLIJustified().Count, "CPLITasks", isUNCEFACT, "13");

                htmlsb.AppendLine("<a name=\"bei\" />");
                htmlsb.AppendLine("<h2>14. Baseline Execution Index (BEI)</h2>");
                htmlsb.AppendLine("The Baseline Execution Index measures the tasks that were completed as a percentage of the tasks that <i>should have</i> been completed per the original (baseline) plan. The goal is to have a BEI of 0.95 or greater.<p>");
                htmlsb.AppendLine("Scores: <p>");
                htmlsb.AppendLine("Tasks that Finished / Tasks That Should Have Finished: ");
                // BEI scores are ratios printed with three decimals and no percent sign, e.g.
                // 0.9476 as 0.948. Below 0.95 is noncompliant.
                d = dcmaTool.TraditionalBEIScore;
                has = d < 0.95f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d, false, "f3"));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.BEIAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<br />");

                // The revised score uses the same threshold and justified flag as the traditional
                // one.
                htmlsb.AppendLine("Revised formula, penalizing for no Baseline Dates: ");
                d = dcmaTool.RevisedBEIScore;
                has = d < 0.95f;
                o = (has ? "noncompliant" : "compliant");
                htmlsb.Append("<span class=\"" + o + "\">");
                htmlsb.Append(FormatScore(d, false, "f3"));
                if (isJustificationEnabled)
                {
                    if (dcmaTool.BEIAffectedByJustification)
                    {
                        htmlsb.AppendLine("<img src=\"justified.png\" width=\"16\" height=\"16\" alt=\"Score affected by justification\" />");
                    }
                }
                htmlsb.AppendLine("</span>");
                htmlsb.AppendLine("<p>");
                // Traditional and revised task counts get separate links, with filter codes 14t
                // and 14r.
                if (dcmaTool.TraditionalBEICount > 0)
                {
                    htmlsb.Append("Baseline Execution Index (BEI): <a href=\"#traditionalbeitasks\">" + dcmaTool.TraditionalBEICount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.TraditionalBEICount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,14t\">Filter in project platform</a><br />");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Baseline Execution Index (BEI): 0 Tasks<br />");
                }

                if (dcmaTool.RevisedBEICount > 0)
                {
                    htmlsb.Append("Revised Baseline Execution Index (BEI): <a href=\"#revisedbeitasks\">" + dcmaTool.RevisedBEICount);
                    htmlsb.AppendLine(" Task" + (dcmaTool.RevisedBEICount == 1 ? "" : "s") + "</a>");
                    if (!isUNCEFACT)
                    {
                        htmlsb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8,14r\">Filter in project platform</a>");
                    }
                }
                else
                {
                    htmlsb.AppendLine("Revised Baseline Execution Index (BEI): 0 Tasks");
                }

                htmlsb.AppendLine("<br />");

                // The last argument false drops the leading spaces because a line break was just
                // written.
                addJustificationLinks(htmlsb, dcmaTool.GetBEIJustified().Count, "BEITasks", isUNCEFACT, "14", false);

                // This test has to come after every FormatScore call above, since those calls are
                // what set hadOverflowScore.
                if (hadOverflowScore)
                {
                    htmlsb.AppendLine("<h2 class=\"style2\">What is an Overflow Score?</h2>");
                    htmlsb.AppendLine("<p>One or more of your metrics generated a score of overflow.  An overflow condition is the ");
                    htmlsb.AppendLine("result of a calculation that could not be completed.  For example, most metrics are a ratio ");
                    htmlsb.AppendLine("where Total Tasks is the denominator.  If the total task count is 0, you cannot divide by zero, ");
                    htmlsb.AppendLine("therefore the metric cannot be determined.  <b>This is a data problem, not a metric problem</b>. This data problem can ");
                    htmlsb.AppendLine("typically be addressed by assigning durations to all non-summary tasks and saving a baseline.</p>");
                }
                
                htmlsb.AppendLine("<h2 class=\"style2\">Flagged Tasks</h2>");

                if (dcmaTool.TotalTaskCount > 0)
                {
                    // Flagged-task tables follow the section order. Each metric writes its flagged
                    // tasks under the anchor used by its section link, then the justified tasks
                    // under that name plus Justified.
                    htmlsb.AppendLine("<p><a name=\"mltasks\"><strong>Total Tasks:</strong></p>");
                    // drawTable lists the dictionary's tasks by name, ID, UID and finish date.
                    drawTable(htmlsb, dcmaTool.GetTotalTasks());
                }

                if (dcmaTool.BaselinedAsCompleteCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"mltasks\"><strong>Baseline Tasks:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetBasedlinedAsCompleteTasks());
                }

                if (dcmaTool.BEIBaselineCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"mltasks\"><strong>BEI Baseline Tasks:</strong></p>");
                    // BEI baseline tasks are drawn from the same list as the revised BEI table
                    // further down.
                    drawTable(htmlsb, dcmaTool.GetRevisedBEITasks());
                }

                if (dcmaTool.MissingLogicCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"missingLogicTasks\"><strong>Missing Logic:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetMissingLogicTasks());
                }

                if (dcmaTool.GetMissingLogicJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"missingLogicTasksJustified\"><strong>Missing Logic, Justified:</strong></p>");
                    // The criterion's JustificationField names the justification column. Each of
                    // these lookups expects its number to be present in criteriaByNumber.
                    drawJustificationTable(htmlsb, dcmaTool.GetMissingLogicJustified(), criteriaByNumber[1].JustificationField);
                }

                if (dcmaTool.TotalLeadCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"haveLeadTasks\"><strong>Have Leads (Negative Lag):</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetHaveLeadTasks());
                }

                if (dcmaTool.GetLeadJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"haveLeadTasksJustified\"><strong>Have Leads (Negative Lag), Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetLeadJustified(), criteriaByNumber[2].JustificationField);
                }

                if (dcmaTool.TotalLagCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"haveLagTasks\"><strong>Have Lags:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetHaveLagTasks());
                }

                if (dcmaTool.GetLagJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"haveLagTasksJustified\"><strong>Have Lags, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetLagJustified(), criteriaByNumber[3].JustificationField);
                }

                if (dcmaTool.RelTypeTaskCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"relTypeTasks\"><strong>Relationship Type:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetRelTypeTasks());
                }

                if (dcmaTool.GetRelTypeJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"relTypeTasksJustified\"><strong>Relationship Type, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetRelTypeJustified(), criteriaByNumber[4].JustificationField);
                }

                if (dcmaTool.HardConstraintCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"hcTasks\"><strong>Hard Constraint:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetHardConstraintTasks());
                }

                if (dcmaTool.GetHardConstraintJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"hcTasksJustified\"><strong>Hard Constraint, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetHardConstraintJustified(), criteriaByNumber[5].JustificationField);
                }

                if (dcmaTool.HighFloatCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"hfTasks\"><strong>High Float:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetHighFloatTasks());
                }

                if (dcmaTool.GetHighFloatJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"hfTasksJustified\"><strong>High Float, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetHighFloatJustified(), criteriaByNumber[6].JustificationField);
                }

                if (dcmaTool.NegativeFloatCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"nfTasks\"><strong>Negative Float:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetNegativeFloatTasks());
                }

                if (dcmaTool.GetNegativeFloatJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"nfTasksJustified\"><strong>Negative Float, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetNegativeFloatJustified(), criteriaByNumber[7].JustificationField);
                }

                if (dcmaTool.HighDurationCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"hdTasks\"><strong>High Duration:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetHighDurationTasks());
                }

                if (dcmaTool.GetHighDurationJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"hdTasksJustified\"><strong>High Duration, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetHighDurationJustified(), criteriaByNumber[8].JustificationField);
                }

                if (dcmaTool.InvalidForecastDatesCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"ifdTasks\"><strong>Invalid Forecast Dates:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetInvalidForecastDateTasks());
                }

                if (dcmaTool.GetInvalidForecastDatesJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"ifdTasksJustified\"><strong>Invalid Forecast Dates, Justified:</strong></p>");
                    // The invalid forecast dates table takes its field name from criterion 99, the
                    // same number used for its justified column.
                    drawJustificationTable(htmlsb, dcmaTool.GetInvalidForecastDatesJustified(), criteriaByNumber[99].JustificationField);
                }

                if (dcmaTool.InvalidActualDatesCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"iadTasks\"><strong>Invalid Actual Dates:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetInvalidActualDateTasks());
                }

                if (dcmaTool.GetInvalidActualDatesJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"iadTasksJustified\"><strong>Invalid Actual Dates, Justified:</strong></p>");
                    // Invalid actual dates use criterion 9, matching their justified column.
                    drawJustificationTable(htmlsb, dcmaTool.GetInvalidActualDatesJustified(), criteriaByNumber[9].JustificationField);
                }

                if (dcmaTool.NoAssignedResourcesCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"narTasks\"><strong>No Assigned Resources:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetNoAssignedResourcesTasks());
                }

                if (dcmaTool.GetResourcesJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"narTasksJustified\"><strong>No Assigned Resources, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetResourcesJustified(), criteriaByNumber[10].JustificationField);
                }

                if (dcmaTool.MissedTasksCount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"missedTasks\"><strong>Missed Tasks:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetMissedTasks());
                }

                if (dcmaTool.GetMissedJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"missedTasksJustified\"><strong>Missed Tasks, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetMissedJustified(), criteriaByNumber[11].JustificationField);
                }

                if (dcmaTool.GetCPLIJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"CPLITasksJustified\"><strong>CPLI Tasks, Justified:</strong></p>");
                    // CPLI's justified tasks use criterion 13, and there is no table of
                    // non-justified CPLI tasks.
                    drawJustificationTable(htmlsb, dcmaTool.GetCPLIJustified(), criteriaByNumber[13].JustificationField);
                }

                if (dcmaTool.TraditionalBEICount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"traditionalbeitasks\"><strong>Baseline Execution Index (BEI) Tasks:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetTraditionalBEITasks());
                }

                if (dcmaTool.RevisedBEICount > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"revisedbeitasks\"><strong>Revised Baseline Execution Index (BEI) Tasks:</strong></p>");
                    drawTable(htmlsb, dcmaTool.GetRevisedBEITasks());
                }
                
                if (dcmaTool.GetBEIJustified().Count > 0)
                {
                    htmlsb.AppendLine("<p><a name=\"BEITasksJustified\"><strong>Baseline Execution Index (BEI) Tasks, Justified:</strong></p>");
                    drawJustificationTable(htmlsb, dcmaTool.GetBEIJustified(), criteriaByNumber[14].JustificationField);
                }
            }

            htmlsb.AppendLine("<p><br class=\"clearfloat\" />");

            htmlsb.AppendLine("</div>");
            htmlsb.AppendLine("</div>");


            htmlsb.AppendLine("</body>");
            htmlsb.AppendLine("</html>");

            // The report file name is fixed, so each run overwrites the previous report in the
            // same folder.
            string path = folder + "\\14ptAssessment.html";

            // A write failure shows a message and returns before the images are copied and before
            // HTMLResultsSource changes, so it keeps its earlier value.
            using (StreamWriter sw = new StreamWriter(path))
            {
                try
                {
                    // Writing the StringBuilder puts its text into the file followed by a line
                    // terminator.
                    sw.WriteLine(htmlsb);
                }
                catch (Exception)
                {
                    MessageBox.Show("Could not write to the 14 Point Assessment results file.");
                    return;
                }
            }
            List<string> imagesToCopy = new List<string>() { "red.gif", "yellow.gif", "green.gif", "justified.png" };
            // Images are copied next to the report with overwrite on, because the page refers to
            // them by bare file name.
            imagesToCopy.ForEach(p => File.Copy(Path.Combine(Win32Helper.GetSPALocation(), p), Path.Combine(folder, p), true));

            if (!String.IsNullOrEmpty(path))
            {
                // Clearing first makes the new Uri a change from null, even when the path equals
                // the previous run's.
                HTMLResultsSource = null;
                HTMLResultsSource = new Uri(path);
            }
        }

        /// <summary>
        /// Writes the Justified cell of a summary row only when justification is on and the Pro
        /// flag is set; otherwise no cell is added. The criteriaByNumber lookup happens only inside
        /// that test. A criterion that disallows justification shows Off. Otherwise the count links
        /// to the prefix plus j, e.g. prefix 5 with 2 tasks links to code 5j and reads 2 tasks.
        /// </summary>
        void addJustifiedColumnMarkup(StringBuilder sb, int criteriaNumber, int count, string linkPrefix)
        {
            if (isJustificationEnabled && SPAInternal.Globals.IsProVersion)
            {
                sb.AppendLine("<td>");
                if (criteriaByNumber[criteriaNumber].AllowsJustification)
                {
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
        /// Writes the justified count for a detail section when it is positive; zero writes
        /// nothing. The anchor gets Justified appended to reach the justified table, and the filter
        /// link uses the prefix plus j, e.g. prefix 9a gives code 9aj.
        /// </summary>
        private void addJustificationLinks(StringBuilder sb, int count, string anchorName, bool isUNCEFACT, string linkPrefix, bool addSpaces = true)
        {
            if (count > 0)
            {
                if (addSpaces)
                {
                    sb.AppendLine("&nbsp;&nbsp;&nbsp;");
                }
                sb.Append("Justified: <a href=\"#" + anchorName + "Justified\">" + count);
                sb.AppendLine(" Task" + (count == 1 ? "" : "s") + "</a>");
                if (!isUNCEFACT)
                {
                    sb.AppendLine("&nbsp;&nbsp;&nbsp;<a href=\"data:text/html;charset=utf-8," + linkPrefix + "j\">Filter in project platform</a>");
                }
            }
        }

        /// <summary>
        /// Writes one row per task in the dictionary's enumeration order with name, ID, stripped
        /// unique ID and finish date. An empty dictionary still produces the header row. Only the
        /// name is HTML-encoded.
        /// </summary>
        private void drawTable(StringBuilder sb, Dictionary<string, IBelrovelTask> tasks)
        {
            sb.AppendLine("<table width=\"100%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
            sb.AppendLine("<tr><td><strong>Task</strong></td><td align=\"center\"><strong>ID</strong></td><td align=\"center\"><strong>UID</strong></td><td><strong>Finish</strong></td></tr>");

            DateTime dt;
            foreach (IBelrovelTask task in tasks.Values)
            {
                sb.AppendLine("<tr>");
                sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.Name) + "</td>");
                sb.AppendLine("<td align=\"center\">" + task.ID + "</td>");
                sb.AppendLine("<td align=\"center\">" + task.StrippedUniqueID() + "</td>");
                dt = task.Finish;
                // In a custom .NET format, / is the culture's date separator, so the printed
                // separator follows the current culture.
                sb.AppendLine("<td>" + dt.ToString("MM/dd/yyyy") + "</td>");
                sb.AppendLine("</tr>");
            }

            sb.AppendLine("</table>");
        }

        /// <summary>
        /// Unlike drawTable, an empty dictionary writes nothing at all, since the table tags are
        /// only written when tasks exist. The header names the justification field when one is set,
        /// HTML-encoded, e.g. Justification (Notes).
        /// </summary>
        private void drawJustificationTable(StringBuilder sb, Dictionary<string, IBelrovelTask> tasks, string justificationField)
        {
            if (tasks.Count > 0)
            {
                sb.AppendLine("<table width=\"90%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
                sb.AppendLine("<tr><td><strong>Task</strong></td><td align=\"center\"><strong>UID</strong></td><td><strong>Justification" + (string.IsNullOrEmpty(justificationField) ? "" : " (" + WebUtility.HtmlEncode(justificationField) + ")") + "</strong></td></tr>");
            }

            foreach (IBelrovelTask task in tasks.Values)
            {
                sb.AppendLine("<tr>");
                sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.Name) + "</td>");
                sb.AppendLine("<td align=\"center\">" + task.StrippedUniqueID() + "</td>");
                // The justification text is encoded the same way as the name.
                sb.AppendLine("<td>" + WebUtility.HtmlEncode(task.JustificationText) + "</td>");
                sb.AppendLine("</tr>");
            }

            if (tasks.Count > 0)
            {
                sb.AppendLine("</table>");
            }
        }

        /// <summary>
        /// Default formatting: a percentage with two decimals, e.g. 7.5 as 7.50%.
        /// </summary>
        private string FormatScore(float val)
        {
            return FormatScore(val, true, "f2");
        }

        private string FormatScore(float val, bool percentage)
        {
            return FormatScore(val, percentage, "f2");
        }

        /// <summary>
        /// Formats a score, or returns Overflow when IsANumber rejects it, and in that case sets
        /// hadOverflowScore so the page adds its overflow note. Example: 7.5 with percentage true
        /// and f2 gives 7.50%; with false and f3 it gives 7.500.
        /// </summary>
        private string FormatScore(float val, bool percentage, string formatSpecifier)
        {
            string newVal = "Overflow";
            if (val.IsANumber())
            {
                newVal = val.ToString(formatSpecifier);
                if (percentage)
                {
                    newVal += "%";
                }
            }
            else
            {
                hadOverflowScore = true;
            }
            return newVal;
        }

        public void FilterResultsInProvider(string s)
        {
            // The first 29 characters, data:text/html;charset=utf-8 and its comma, are skipped to
            // leave the metric code. Example: a link ending in ,9fj gives 9fj. Because it reads
            // dcmaTool's lists, this needs a finished run.
            string metricCode = s.Substring(29);
            List<string> uids;

            // Codes are the metric numbers used in the report links, with j for justified lists
            // and f, a, t or r for the sub-metrics. An unknown code filters on an empty list.
            switch (metricCode)
            {
                case "1":
                    // The dictionary keys are the ids handed to the provider's filter.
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

            // The provider makes the analyzed project active before filtering. If no provider is
            // found, no filter is applied.
            ITaskProvider tp = TaskProviderPluginManager.Instance.GetTaskProviderById(info.TaskProviderId);
            if (tp != null)
            {
                tp.SetActiveProject(info.ProjectItemData);
                tp.PerformFilterOnTasks(uids, false, "");
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Detail planning period choice; getDetailPlanningPeriod maps it to the calculator's enum.
        /// </summary>
        public enum DetailPeriodOptions
        {
            NoPeriod,
            SixMonthsFromStatus,
            CustomDate
        }

        /// <summary>
        /// How LOE tasks are identified. Each non-default value needs a matching selection, which
        /// workerDoWork checks at the start of a run.
        /// </summary>
        public enum LOEOptions
        {
            NotIdentified,
            CustomFlag,
            CustomText,
            CustomFilter
        }

        /// <summary>
        /// Each option property raises PropertyChanged only when its value actually changes.
        /// workerDoWork may set this one back to NotIdentified during a run.
        /// </summary>
        LOEOptions loeIdentification;
        public LOEOptions LOEIdentification
        {
            get { return loeIdentification; }
            set
            {
                if (loeIdentification != value)
                {
                    loeIdentification = value;
                    OnPropertyChanged("LOEIdentification");
                }
            }
        }

        /// <summary>
        /// Holds a deferred query over the provider's check-box fields. Since the query is compared
        /// by reference, assigning a new one always raises the change.
        /// </summary>
        IEnumerable<CriteriaFieldDefinition> customFlagFields;
        public IEnumerable<CriteriaFieldDefinition> CustomFlagFields
        {
            get { return customFlagFields; }
            set
            {
                if (customFlagFields != value)
                {
                    customFlagFields = value;
                    OnPropertyChanged("CustomFlagFields");
                }
            }
        }

        CriteriaFieldDefinition selectedCustomFlagField;
        public CriteriaFieldDefinition SelectedCustomFlagField
        {
            get { return selectedCustomFlagField; }
            set
            {
                if (selectedCustomFlagField != value)
                {
                    selectedCustomFlagField = value;
                    OnPropertyChanged("SelectedCustomFlagField");
                }
            }
        }

        IEnumerable<CriteriaFieldDefinition> customTextFields;
        public IEnumerable<CriteriaFieldDefinition> CustomTextFields
        {
            get { return customTextFields; }
            set
            {
                if (customTextFields != value)
                {
                    customTextFields = value;
                    OnPropertyChanged("CustomTextFields");
                }
            }
        }

        CriteriaFieldDefinition selectedCustomTextField;
        public CriteriaFieldDefinition SelectedCustomTextField
        {
            get { return selectedCustomTextField; }
            set
            {
                if (selectedCustomTextField != value)
                {
                    selectedCustomTextField = value;
                    OnPropertyChanged("SelectedCustomTextField");
                }
            }
        }

        /// <summary>
        /// Passed as LOEFieldValue on every run, whatever the LOE mode.
        /// </summary>
        string customLOEText;
        public string CustomLOEText
        {
            get { return customLOEText; }
            set
            {
                if (customLOEText != value)
                {
                    customLOEText = value;
                    OnPropertyChanged("CustomLOEText");
                }
            }
        }

        /// <summary>
        /// Stays null until a provider that can run filters supplies a list.
        /// </summary>
        List<string> customFilters;
        public List<string> CustomFilters
        {
            get { return customFilters; }
            set
            {
                if (customFilters != value)
                {
                    customFilters = value;
                    OnPropertyChanged("CustomFilters");
                }
            }
        }

        /// <summary>
        /// Passed to the settings as LOEFilterName on every run, whatever LOE mode is chosen.
        /// </summary>
        string selectedCustomFilter;
        public string SelectedCustomFilter
        {
            get { return selectedCustomFilter; }
            set
            {
                if (selectedCustomFilter != value)
                {
                    selectedCustomFilter = value;
                    OnPropertyChanged("SelectedCustomFilter");
                }
            }
        }

        DetailPeriodOptions detailPeriod;
        public DetailPeriodOptions DetailPeriod
        {
            get { return detailPeriod; }
            set
            {
                if (detailPeriod != value)
                {
                    detailPeriod = value;
                    OnPropertyChanged("DetailPeriod");
                }
            }
        }

        /// <summary>
        /// Used only when DetailPeriod is CustomDate; otherwise the settings get DateTime.MaxValue.
        /// </summary>
        DateTime customDetailPeriodEndDate;
        public DateTime CustomDetailPeriodEndDate
        {
            get { return customDetailPeriodEndDate; }
            set
            {
                if (customDetailPeriodEndDate != value)
                {
                    customDetailPeriodEndDate = value;
                    OnPropertyChanged("CustomDetailPeriodEndDate");
                }
            }
        }

        #endregion
    }
}
