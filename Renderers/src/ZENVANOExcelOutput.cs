/*
 * Exports schedule best-practice metrics to Microsoft Excel through Office interop.
 * ShowCustomSettingsForm and Initialize read the output directory and the task-sheet flag from a
 * settings dictionary into fields. RenderOutput then calls ProcessReport once per project key.
 * ProcessReport attaches to a running Excel instance or starts one, adds and activates a workbook,
 * and runs the DrawBP methods in a fixed order; these write into app.ActiveWorkbook. The fields
 * app, createTaskSheet and lastError are shared across these calls, so an Excel instance or a
 * declined task-sheet prompt carries over from one project to the next in the same render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.OfficeHelpers;

namespace Renderers
{
    public partial class ZENVANOExcelOutput : IOutputRenderer
    {
        /// <summary>
        /// Starts from the CreateTaskSheets setting. ProcessReport clears it when the user declines
        /// the large-task prompt, and it stays cleared for every later project.
        /// </summary>
        private bool createTaskSheet;
        /// <summary>
        /// Holds the Excel instance found or started by ProcessReport. The Draw methods reach the
        /// target workbook through app.ActiveWorkbook.
        /// </summary>
        Application app;

        /// <summary>
        /// Gets one entry per project that ProcessReport completed successfully.
        /// </summary>
        private List<OutputDefinition> finalOutputs;

        public event OutputRequestDelegate OutputRequest;

        #region IOutputRenderer Members

        /// <summary>
        /// Holds the message from the most recent failure in RenderOutput or ProcessReport. A later
        /// successful call does not reset it.
        /// </summary>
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
            get { return "Excel"; }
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

        /// <summary>
        /// None of the three capability flags below is set, so DoCopy and DoPrint are left empty.
        /// </summary>
        public bool RequiresOutput
        {
            get { return false; }
        }

        public bool CanCopy
        {
            get { return false; }
        }

        public bool CanPrint
        {
            get { return false; }
        }

        public string Id
        {
            get { return "{63C8B8B9-0040-400E-93D4-E5C8CA072785}"; }
        }

        public void DoCopy()
        {
        }

        public void DoPrint()
        {
        }

        public bool HasCustomSettings
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true and writes the dialog's values back into settings only when the user
        /// confirms the dialog. A cancel leaves settings untouched.
        /// </summary>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            string filename = "";
            string createTaskSheetsSetting = "";
            bool retVal = false;

            // A missing key leaves filename null. It pre-fills the dialog, and the chosen
            // directory is written back to settings when the dialog is confirmed.
            settings.TryGetValue("OutputDirectory", out filename);
            // bool.Parse accepts only "True" or "False", ignoring case, and throws FormatException
            // on any other non-empty text. An empty or missing value keeps the current field
            // value.
            settings.TryGetValue("CreateTaskSheets", out createTaskSheetsSetting);
            if (!string.IsNullOrEmpty(createTaskSheetsSetting))
            {
                createTaskSheet = bool.Parse(createTaskSheetsSetting);
            }

            var settingsForm = new ExcelGraphicsDriverSettings();
            settingsForm.ShowTemplateFields = false;
            settingsForm.OutputDirectory = filename;
            settingsForm.CreateTaskSheets = createTaskSheet;

            var result = settingsForm.ShowDialog();
            // Evaluates to true only when ShowDialog returned true; both false and null count as
            // cancel.
            if (result.GetValueOrDefault() &&
                result.HasValue)
            {
                var xlTemplateFile = settingsForm.TemplateDocument;
                filename = settingsForm.OutputDirectory;
                settings["OutputDirectory"] = filename;

                settings["SheetName"] = settingsForm.SheetName;
                // Stored with bool.ToString, so the "True"/"False" text round-trips through
                // bool.Parse in Initialize and in this method.
                settings["CreateTaskSheets"] = settingsForm.CreateTaskSheets.ToString();

                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Always returns true. A missing OutputDirectory key leaves outputDirectory null, and a
        /// bad CreateTaskSheets value throws from bool.Parse rather than returning false.
        /// </summary>
        public bool Initialize(Dictionary<string, string> settings)
        {
            string createTaskSheetsSetting = "";
            settings.TryGetValue("OutputDirectory", out outputDirectory);
            settings.TryGetValue("CreateTaskSheets", out createTaskSheetsSetting);
            if (!string.IsNullOrEmpty(createTaskSheetsSetting))
            {
                createTaskSheet = bool.Parse(createTaskSheetsSetting);
            }

            return true;
        }

        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalReportInformation)
        {
            var retVal = true;

            // An output with no items fails at once, before any project is processed or Excel is
            // touched.
            if (reportOutput.OutputItems.Count() == 0)
            {
                lastError = "No report items to generate";
                return false;
            }

            foreach (var key in reportOutput.ProjectKeys)
            {
                // Stops at the first project that fails. That project and all later ones get no
                // FinalOutputs entry, and the method returns false.
                retVal = ProcessReport(reportOutput, key);

                if (retVal == false)
                {
                    break;
                }

                // Overwritten on every pass, so after several projects it holds the name from the
                // last successful one.
                finalReportInformation.FileName = outputFileName;

                FinalOutputs.Add(new OutputDefinition()
                    {
                        HasOutputFile = true,
                        ProjectItem = key.ProjectItem,
                        DisplayName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true),
                        HasOutputDisplay = false,
                        OutputFileName = outputFileName
                    });
            }
            return retVal;
        }

        #endregion IOutputRenderer Members

        private bool ProcessReport(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // Inverted flag in this method: false means no failure so far, true means a failure
            // occurred. The return statement negates it, so callers get true on success. The early
            // returns give false directly.
            bool retVal = false;

            // The prompt appears only when detail task sheets are enabled and the project has more
            // than 1000 tasks; 1000 tasks exactly does not trigger it. Answering No clears the
            // field, so metrics sheets are still drawn.
            if (createTaskSheet == true &&
                reportOutput.ExtractedTasksByProject[key].Count() > 1000 )
            {
                if (System.Windows.MessageBox.Show("You have selected to output detail tasks.  There are a number of tasks and this could take quite some time.  Would you like to continue outputting detail tasks? (If you select 'No', you will still receive metrics)",
                    "Too many detail tasks",
                    System.Windows.MessageBoxButton.YesNo,
                    System.Windows.MessageBoxImage.Question,
                    System.Windows.MessageBoxResult.Yes,
                    System.Windows.MessageBoxOptions.DefaultDesktopOnly)
                    == System.Windows.MessageBoxResult.No)
                {
                    createTaskSheet = false;
                }
            }

            // Fails before any interop call when Excel is not installed, so no Excel instance is
            // created.
            if (!OfficeUtils.IsExcelInstalled())
            {
                lastError = "Could not find an Excel installation";
                return false;
            }

            try
            {
                app = null;
                try
                {
                    // GetActiveObject throws when no Excel instance is registered as running. The
                    // empty catch turns that into app staying null, which the next step handles by
                    // starting Excel.
                    app = Marshal.GetActiveObject("Excel.Application") as Microsoft.Office.Interop.Excel.Application;
                }
                catch (Exception)
                {
                }

                if (app == null)
                {
                    // No Excel application instance running.  Start a new one.
                    try
                    {
                        // If Excel cannot be started, the failure is recorded here and the drawing
                        // block below is skipped.
                        app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    }
                    catch (Exception e)
                    {
                        this.lastError = e.ToFormattedExceptionString();
                        retVal = true;
                    }
                }

                // Both checks are needed. retVal covers a failed start, and the app null check
                // guards the path where no exception set retVal.
                if (retVal == false &&
                    app != null)   // Application started successfully
                {
                    // When Excel has no workbook open, a blank one is added first; the report's
                    // own workbook is then added in either case.
                    if (app.ActiveWorkbook == null)
                    {
                        // Empty workbook
                        app.Workbooks.Add(missing);
                    }

                    Microsoft.Office.Interop.Excel.Workbook workBook = app.Workbooks.Add(missing);
                    // Activation matters because the Draw methods add their sheets to
                    // app.ActiveWorkbook. Without it they could write into another workbook the
                    // user already has open.
                    workBook.Activate();

                    #region Draw Best Practices
                    // The calls run in sequence, and DrawBP9 appends its sheet at the end of the
                    // workbook. This order therefore sets where each such sheet lands among the
                    // tabs.
                    DrawBP1ActivityCounts(reportOutput, key);
                    DrawBP21Dependencies(reportOutput, key);
                    DrawBP22Dangling(reportOutput, key);
                    DrawBP23SFLinks(reportOutput, key);
                    DrawBP24SummaryLinks(reportOutput, key);
                    DrawBP25HighConvergence(reportOutput, key);
                    DrawBP26Constraints(reportOutput, key);
                    DrawBP27ActiveSNETConstraints(reportOutput, key);
                    DrawBP28ActiveFNETConstraints(reportOutput, key);
                    DrawBP29Lags(reportOutput, key);
                    DrawBP31WorkResources(reportOutput, key);
                    DrawBP32Assignments(reportOutput, key);
                    DrawBP41Durations(reportOutput, key);
                    DrawBP42Calendars(reportOutput, key);
                    DrawBP51HorizontalIntegration(reportOutput, key);
                    DrawBP52VerticalIntegration(reportOutput, key);
                    DrawBP6CriticalPath(reportOutput, key);
                    DrawBP7Float(reportOutput, key);
                    DrawBP8();
                    DrawBP9(reportOutput, key);
                    #endregion Draw Best Practices

                    // Removes the default sheets that Excel may create in a new workbook, so that
                    // only the report sheets remain.
                    SPAInternal.OfficeHelpers.ExcelHelpers.DeleteWorksheet(workBook, "Sheet1");
                    SPAInternal.OfficeHelpers.ExcelHelpers.DeleteWorksheet(workBook, "Sheet2");
                    SPAInternal.OfficeHelpers.ExcelHelpers.DeleteWorksheet(workBook, "Sheet3");

                    ((Worksheet)workBook.Sheets[1]).Select(missing);
                }
            }
            catch (Exception e)
            {
                // Any interop or drawing error is reported through LastError as a failure, not
                // propagated. Sheets drawn before the error stay in the workbook.
                lastError = e.ToFormattedExceptionString();
                retVal = true;
            }
            finally
            {
                if (app != null)
                {
                    // Runs on success and on failure alike, so the user sees Excel whenever an
                    // instance was obtained, including a partly drawn workbook.
                    OfficeUtils.ForceExcelToForeground(app);
                }
            }

            return !retVal;
        }

        private void DrawBP9(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // Asks for a unique name based on "Date Anomolies" in the active workbook, which may
            // already hold a sheet with that name.
            string sheetName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Date Anomolies");

            // Add a new sheet to processed document
            var workSheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);

            // Uses the ninth entry of the tabColors table, at index 8.
            workSheet.Tab.Color = tabColors[8];

            var range = workSheet.Columns["A"] as Range;

            range.ColumnWidth = 29.0;

            // The two numbers are passed to DrawBestPracticesHeader together with the title and
            // description text.
            DrawBestPracticesHeader("Best Practice 9 - Updating the Schedule with Logic and Duration",
                "The schedule should be continuously updated using logic and durations to determine realistic start and completion dates for program activities. The schedule should be analyzed continuously for variances to determine when forecasted completion dates differ from planned dates. This analysis is especially important for those variations that impact activities identified as being in a project’s critical path and can impact a scheduled completion date.",
                workSheet, 500.0f, 110.0f);

            string sideText = "Purpose:" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "This table lists activities that have date anomalies according to the status date.  If no status date is set these metrics cannot be calculated." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Checks and Guidance:" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "• Finish in Past, No Actual -  If a task has a Planned Finish date before the status date, and it hasn't finished (there is no Actual Finish date), it is counted." +
                System.Environment.NewLine +
                "• Start in Past, No Actual - If a task has a Planned Start before the status date, and it hasn't started (there is no Actual Start date), it is counted." +
                System.Environment.NewLine +
                "• Project Has Status Date – Simply looks for the existence of a status date in the schedule." +
                System.Environment.NewLine +
                "• Is at least one in progress activity critical – Examines each activity that has started, but has not yet completed to ensure that it is on the critical path (critical = Yes)." +
                System.Environment.NewLine +
                "• Activities with actual start or finish dates in the future - An actual start or actual finish date is the record of when a task actually started of finished, so we can only believe this if the date is in the past.  If a task contains an actual start or finish date in the future, it is counted." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Recommendations for Fixing Questionable Dates" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Tasks that have no actuals when their planned start or finish dates have elapsed require further investigation.  What is the remaining duration and how will this slip impact succeeding tasks in the network?  Is there a plan to recover the schedule slip that is implied?  Once the reason for the slip is identified, the tasks should be rescheduled with believable dates." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "To fix a missing status date, simply status your schedule.  In Microsoft Project this can be done from the Project Information screen.  In Primavera, this is also known as the Data Date." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "For actual start or finish dates in the future, actual dates should only be recorded if the event (task start or finish) truly happened, and for this to be true, the date must be in the past. If an actual date was recorded in the future (after today or after the status date), it should be given attention." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "• Investigate by checking with the person who reported these dates. Was it a data entry error? Is the schedule maintainer trusting that the date will in fact happen on the future day that was entered?" +
                System.Environment.NewLine +
                "• Correct the actual dates that are incorrect." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "Formulas and Methods Used:" +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "All methods used in the above metrics analyze non-summary, non-milestone tasks where percent complete is less than 100%." +
                System.Environment.NewLine +
                System.Environment.NewLine +
                "• Start in Past, No Actual looks at the planned start date and actual start date columns.  If planned date is greater than the status date, actual start is examined.  If actual start is blank, the task is counted." +
                System.Environment.NewLine +
                "• Finish in Past, No Actual looks at the planned finish date and actual finish date columns.  If planned finish is greater than the status date, actual finish is examined.  If actual finish is blank, the task is counted." +
                System.Environment.NewLine +
                "• To determine if at least one activity is critical, a non-summary, non-milestone task must have an actual start date that is less than or equal to the status date, be less than 100% complete and have the critical flag set to Yes." +
                System.Environment.NewLine +
                "• Activities with actual starts or finishes in the future examines the actual start and finish dates relative to the status date.  If either of those fields contains a date greater than the status date, the task is counted.";

            // The sidebar is drawn before the metrics are computed, and does not depend on them.
            DrawSideBar(workSheet, sideText);

            DateTime statusDate = key.ProjectInformation.StatusDate;
            // DateTime.MinValue marks an unset status date, and today's date is used for the date
            // comparisons instead. The status-date row further down still reads the original
            // value, so it reports "No" even though the counts were computed against today.
            if (statusDate == DateTime.MinValue)
            {
                statusDate = DateTime.Today;
            }

            // Counts non-summary tasks with no actual finish whose planned finish is on or before
            // the status date; milestones are included. For example, with status date 1 March, a
            // task planned to finish 28 February with no actual finish is counted.
            var bp9a = reportOutput.ExtractedTasksByProject[key].Where(p => p.ActualFinish == DateTime.MinValue &&
                !p.Summary &&
                p.Finish <= statusDate).ToList();
            // The same test as above, applied to the planned start and the actual start.
            var bp9b = reportOutput.ExtractedTasksByProject[key].Where(p => p.ActualStart == DateTime.MinValue &&
                !p.Summary &&
                p.Start <= statusDate).ToList();
            // A bool, not a list: true when any non-summary, non-milestone task has started, has
            // not finished and is flagged critical. It does not compare the actual start with the
            // status date.
            var bp9d = reportOutput.ExtractedTasksByProject[key].Where(p => p.ActualStart != DateTime.MinValue &&
                p.ActualFinish == DateTime.MinValue &&
                !p.Summary &&
                !p.Milestone &&
                p.Critical).Count() > 0;
            // An unset actual date is DateTime.MinValue and never exceeds the status date, so only
            // recorded dates can match. With status date 1 March, a task with actual start 5 March
            // is counted even if its actual finish is unset.
            var bp9e = reportOutput.ExtractedTasksByProject[key].Where(p => !p.Summary &&
                (p.ActualStart > statusDate ||
                p.ActualFinish > statusDate)).ToList();

            var bestPracticeTable = new ExcelTable();
            // The two header strings differ only in their number of spaces, so both columns appear
            // blank.
            var leftColumn = bestPracticeTable.AddColumn(" ");
            var rightColumn = bestPracticeTable.AddColumn("  ");

            var row = bestPracticeTable.AddRow();
            row[leftColumn].CellText = "Finish in Past, No Actual";
            row[rightColumn].CellText = bp9a.Count().ToString();

            row = bestPracticeTable.AddRow();
            row[leftColumn].CellText = "Start in Past, No Actual";
            row[rightColumn].CellText = bp9b.Count().ToString();

            row = bestPracticeTable.AddRow();
            row[leftColumn].CellText = "Project Has Status Date?";
            row[rightColumn].CellText = key.ProjectInformation.StatusDate == DateTime.MinValue ? "No" : "Yes";

            row = bestPracticeTable.AddRow();
            row[leftColumn].CellText = "Is at least one in progress activity critical?";
            // AutoFit is set on the rows whose labels are long.
            row[leftColumn].AutoFit = true;
            row[rightColumn].CellText = bp9d ? "Yes" : "No";

            row = bestPracticeTable.AddRow();
            row[leftColumn].CellText = "Activities with actual start or finish dates in the future";
            row[leftColumn].AutoFit = true;
            row[rightColumn].CellText = bp9e.Count().ToString();

            // Writes the five rows built above to the sheet at position 10, 2; the rows appear in
            // the order they were added.
            ExcelHelpers.MakeTable(workSheet, 10, 2, bestPracticeTable);
        }
    }
}
