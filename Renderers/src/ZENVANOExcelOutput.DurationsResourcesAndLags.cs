/*
 * Builds four worksheets of a schedule best-practice workbook: duration spread, resource
 * assignment, the resource list with overallocation, and leads and lags on successor links. Each
 * Draw method appends its own sheet to the end of the active workbook, colors its tab from
 * tabColors, widens column A, and writes a best-practice header and a purpose sidebar. It then
 * places count tables starting at row 10. Task rows come from reportOutput.ExtractedTasksByProject
 * for the project given by key, except on the resource sheet, which reads the project's resource
 * list. The shared createTaskSheet flag decides whether a per-task or per-resource detail table is
 * written below the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.OfficeHelpers;
using Microsoft.Office.Interop.Excel;

namespace Renderers
{
    public partial class ZENVANOExcelOutput : IOutputRenderer
    {
        /// <summary>
        /// Fills the Durations sheet for one project. It counts incomplete detail tasks and
        /// converts each one's duration to days. It then lays out three tables side by side at row
        /// 10: the total in column 2, percentiles and average in column 6, and threshold counts in
        /// column 10. The optional task list starts at row 17, below them.
        /// </summary>
        private void DrawBP41Durations(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            var sheetName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Durations");
            var workSheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            // Tab colors group the sheets by best practice: index 3 for Best Practice 4, index 2
            // for both Best Practice 3 sheets, and index 1 for Best Practice 2.
            workSheet.Tab.Color = tabColors[3];
            Microsoft.Office.Interop.Excel.Range rg = workSheet.Columns["A", missing];
            rg.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 4 - Establishing the Duration of Activities", "The schedule should realistically reflect how long each activity will take to execute. In determining the duration of each activity, the same rationale, historical data, and assumptions used for cost estimating should be used. Durations should be reasonably short, meaningful, allow for discrete progress measurement, (i.e., 44 working days—two working months—or less for near- term effort) and have specific start and finish dates. However, schedules that contain planning packages and summary planning packages as activities will normally be greater than one month in duration until broken into work packages and/or specific activities.", workSheet, 500,110);
            string purposeString = "Purpose:" + Environment.NewLine + Environment.NewLine + "This table breaks down incomplete, detail activities by duration.  The purpose is to identify tasks with duration that is against best practices with too long of a duration."
                + Environment.NewLine + Environment.NewLine + "Checks and Guidance:" + Environment.NewLine + Environment.NewLine + "The two thresholds are 44 days and 66 days.  Durations should be reasonably short, meaningful, allow for progress measurement.  44 working is approximately two calendar months.  Tasks less than or equal to 44 days are considered reasonable.  Tasks between 44 and 66 working days (3 working months) should include justification and tasks greater than 66 working days should be broken up into smaller discrete tasks."
                + Environment.NewLine + Environment.NewLine + "To address tasks with too great of duration and the task is underway, consider splitting the task.  Splitting the task involves interrupting the work and moving a portion of the task later in the schedule.  If the task has not yet started, it can be divided into as many subtasks as necessary to get within the reasonable duration guidelines."
                + Environment.NewLine + Environment.NewLine + "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine + "The formula looks at all non-summary, non-milestone tasks that are incomplete (Percent Complete is less than 100%) and analyzes the planned duration field.";

            DrawSideBar(workSheet, purposeString);
            // Only detail work is kept: summary rows and milestones are dropped. Anything at 100
            // percent is treated as done, so a task at 99.5 percent still counts.
            var tasksToReport = reportOutput.ExtractedTasksByProject[key].Where(p => !p.Summary && !p.Milestone && p.PercentComplete < 100).ToList();
            CriteriaUtils utils = new CriteriaUtils();
            var durationsInDays = new List<double>();
            // durationsInDays holds one entry per task in tasksToReport, in the same order, so its
            // length always equals the Total Remaining Detail figure. The project's DayDuration
            // goes with every call, so the conversion to days follows this project's setting.
            tasksToReport.ForEach(p => durationsInDays.Add(utils.DurationValueIn(SPACommon.DurationUnits.Days,p, key.ProjectInformation.DayDuration)));
            var summaryData = new ExcelTable();
            // The headers " " and "  " differ only in their number of spaces, so the two columns
            // stay distinct while their heading cells look blank. The threshold table below uses
            // the same pattern with one, two and three spaces.
            var colOne = summaryData.AddColumn(" ");
            var colTwo = summaryData.AddColumn("  ");
            var rowData1 = summaryData.AddRow();
            rowData1[colOne].CellText = "Total Remaining Detail";
            rowData1[colTwo].CellText = tasksToReport.Count().ToString();
            // The tables are anchored by row and column, and the three on this sheet sit at row 10
            // in columns 2, 6 and 10. Widening any of them means checking that it does not run
            // into the next table.
            ExcelHelpers.MakeTable(workSheet, 10, 2, summaryData);
            var tableData = new ExcelTable();
            colOne = tableData.AddColumn(" ");
            colTwo = tableData.AddColumn("Percentiles");
            rowData1 = tableData.AddRow();
            rowData1[colOne].CellText = "75%";
            // Each percentile call copies the list into a new array. The result is written with
            // default number formatting, unlike the average below, which is fixed to two decimals.
            rowData1[colTwo].CellText = durationsInDays.ToArray().Percentile(.75).ToString();
            rowData1 = tableData.AddRow();
            rowData1[colOne].CellText = "50%";
            rowData1[colTwo].CellText = durationsInDays.ToArray().Percentile(.5).ToString();
            rowData1 = tableData.AddRow();
            rowData1[colOne].CellText = "25%";
            rowData1[colTwo].CellText = durationsInDays.ToArray().Percentile(.25).ToString();
            rowData1 = tableData.AddRow();
            rowData1[colOne].CellText = "Avg";
            // Average() throws InvalidOperationException when the list is empty, so for a project
            // with no remaining detail tasks the average is shown as N/A (the percentiles give 0).
            rowData1[colTwo].CellText = durationsInDays.Any() ? durationsInDays.Average().ToString("f2") : "N/A";
            Microsoft.Office.Interop.Excel.Range range = ExcelHelpers.MakeTable(workSheet, 10, 6, tableData);
            var statistics = new ExcelTable();
            colOne = statistics.AddColumn(" ");
            ExcelColumnInformation colTwo1 = statistics.AddColumn("  ");
            ExcelColumnInformation col3 = statistics.AddColumn("   ");
            rowData1 = statistics.AddRow();
            rowData1[colOne].CellText = "Threshold";
            // The 44 and 66 written here are only text labels. The counting lambdas below carry
            // their own literal 44 and 66, so changing a threshold means editing both the label
            // and the comparisons.
            rowData1[colTwo1].CellText = "44";
            rowData1[col3].CellText = "66";
            rowData1 = statistics.AddRow();
            rowData1[colOne].CellText = "Less Than or Equal To";
            rowData1[colOne].AutoFit = true;
            // Worked example: durations of 10, 50 and 70 days give 1 at or below 44 and 2 at or
            // below 66.
            rowData1[colTwo1].CellText = durationsInDays.Where(p => p <= 44).Count().ToString();
            // The second column uses a threshold of 66 days, which matches the "66" in the header
            // row. Together with the 44-day column, it splits the same task set at two points.
            // Each "Less Than or Equal To" count plus its "Greater Than" count equals Total
            // Remaining Detail.
            rowData1[col3].CellText = durationsInDays.Where(p => p <= 66).Count().ToString();
            rowData1 = statistics.AddRow();
            rowData1[colOne].CellText = "Greater Than";
            // For the same 10, 50 and 70 days, 2 are above 44 and 1 is above 66.
            rowData1[colTwo1].CellText = durationsInDays.Where(p => p > 44).Count().ToString();
            rowData1[col3].CellText = durationsInDays.Where(p => p > 66).Count().ToString();
            range = ExcelHelpers.MakeTable(workSheet, 10, 10, statistics);
            // The detail list repeats each task of tasksToReport in its original order, so its
            // rows are exactly the tasks counted in the tables above.
            if (createTaskSheet == true)
            {
                var taskColumnInfo = new ExcelTable();
                taskColumnInfo.AddColumn("UID");
                taskColumnInfo.AddColumn("Task Name");
                taskColumnInfo.AddColumn("Summary");
                taskColumnInfo.AddColumn("Duration");
                taskColumnInfo.AddColumn("Baseline Duration");
                taskColumnInfo.AddColumn("Start");

                foreach (var task in tasksToReport)
                {
                    var rowData = taskColumnInfo.AddRow();
                    rowData["UID"].CellText = task.StrippedUniqueID();
                    rowData["Task Name"].CellText = task.Name;
                    // tasksToReport excludes summary tasks, so this column reads No on every row
                    // of this list.
                    rowData["Summary"].CellText = task.Summary ? "Yes" : "No";
                    // Duration is computed the same way as the entries in durationsInDays and is
                    // shown to two decimals.
                    rowData["Duration"].CellText = utils.DurationValueIn(DurationUnits.Days, task, key.ProjectInformation.DayDuration).ToString("f2");
                    // The only change from the call above is the trailing true. This value gets
                    // default formatting rather than two decimals.
                    rowData["Baseline Duration"].CellText = utils.DurationValueIn(DurationUnits.Days, task, key.ProjectInformation.DayDuration, true).ToString();
                    rowData["Start"].CellText = task.Start.ToShortDateString();
                }


                // Row 17 leaves room under the percentile table, whose heading and four rows start
                // at row 10.
                ExcelHelpers.MakeTable(workSheet, 17, 2, taskColumnInfo);
            }

        }

        /// <summary>
        /// Fills the Assignments sheet for one project. Incomplete, non-summary, non-recurring
        /// tasks are split by whether their ResourceNames text is empty. The two counts go in a
        /// table at row 10, column 2, and the optional task list starts at row 14. Unlike the
        /// Durations sheet, milestones are kept.
        /// </summary>
        private void DrawBP32Assignments(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
             var sheetName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Assignments");
            var workSheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            workSheet.Tab.Color = tabColors[2];
            Microsoft.Office.Interop.Excel.Range column = workSheet.Columns["A", missing];
            column.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 3 - Assigning Resources to All Activities", "The schedule should reflect what resources (e.g., labor and materials) are needed to do the work, whether all required resources will be available when needed, and whether any funding or time constraints exist.", workSheet, 500,110);
            string purposeString = "Purpose:" + Environment.NewLine + Environment.NewLine + "This table stores the number of activities and their associated assigned resources.  Activities without resources are identified in the second row."
                + Environment.NewLine + Environment.NewLine + "Checks and Guidance:" + Environment.NewLine + Environment.NewLine + "An empty Work field is an indication of certainly a non-resourced schedule, and probably unrealistic duration estimates."
                + Environment.NewLine + Environment.NewLine + "To address add a resource or resources to the task."
                + Environment.NewLine + Environment.NewLine + "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine + "The amount of time necessary to accomplish an activity is dependent on Duration, Resource Units, and Work.  The scheduling engine uses the formula (Duration) X (Units) = (Work).  One value is assumed known by the scheduler, one is entered by the scheduler, and the third is calculated.  Typically, either Fixed Duration or Fixed Work is the starting point for activity estimates, and Units are assigned.";
            DrawSideBar(workSheet, purposeString);
            
            // This filter matches the one on the Lags sheet, so both sheets examine the same set
            // of tasks.
            var tasks = reportOutput.ExtractedTasksByProject[key].Where(p => p.PercentComplete < 100 && p.Summary == false && p.Recurring == false).ToList();
            // The two filters use the same test with opposite sense, so every task lands in
            // exactly one list and the two counts add up to the task total. A null ResourceNames
            // counts as having no resource, just like an empty string.
            var noResources = tasks.Where(p => string.IsNullOrEmpty(p.ResourceNames)).ToList();
            var withResources = tasks.Where(p => !string.IsNullOrEmpty(p.ResourceNames)).ToList();
            var countInformation = new ExcelTable();
            var colOne = countInformation.AddColumn(" ");
            var colTwo = countInformation.AddColumn("  ");
            var row1 = countInformation.AddRow();
            row1[colOne].CellText = "Activities with Resources";
            row1[colTwo].CellText = withResources.Count.ToString();
            row1 = countInformation.AddRow();
            row1[colOne].CellText = "Activies without Resources";
            row1[colTwo].CellText = noResources.Count.ToString();
            var range = ExcelHelpers.MakeTable(workSheet, 10, 2, countInformation);
            if (createTaskSheet == true)
            {
                var taskColumnInfo = new ExcelTable();
                taskColumnInfo.AddColumn("UID");
                taskColumnInfo.AddColumn("Name");
                taskColumnInfo.AddColumn("Resource Names");
                taskColumnInfo.AddColumn("Actual Start");
                taskColumnInfo.AddColumn("Actual Finish");
                taskColumnInfo.AddColumn("% Complete");
                taskColumnInfo.AddColumn("Duration");
                taskColumnInfo.AddColumn("Work");
                foreach (var task in tasks)
                {
                    var row = taskColumnInfo.AddRow();
                    row["UID"].CellText = task.StrippedUniqueID();
                    row["Name"].CellText = task.Name;
                    row["Resource Names"].CellText = task.ResourceNames;
                    // DateTime.MinValue is read as "no date set", so the cell shows N/A instead of
                    // that placeholder date. The same rule applies to Actual Finish.
                    row["Actual Start"].CellText =  task.ActualStart == DateTime.MinValue ? "N/A" : task.ActualStart.ToShortDateString();
                    row["Actual Finish"].CellText = task.ActualFinish == DateTime.MinValue ? "N/A" : task.ActualFinish.ToShortDateString();
                    row["% Complete"].CellText = task.PercentComplete.ToString();
                    row["Duration"].CellText = task.Duration.ToString();
                    row["Work"].CellText = task.Work.ToString();
                }
                // Row 14 follows the two-row count table that starts at row 10.
                ExcelHelpers.MakeTable(workSheet, 14, 2, taskColumnInfo);
            }
            

        }

        /// <summary>
        /// Fills the Work Resources sheet from the project's resource list rather than its tasks.
        /// It writes a count table of all resources and of overallocated ones at row 10. When
        /// createTaskSheet is set, it adds one row per resource starting at row 14.
        /// </summary>
        private void DrawBP31WorkResources(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            var sheetName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Work Resources");
            var workSheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            workSheet.Tab.Color = tabColors[2];
            Microsoft.Office.Interop.Excel.Range column = workSheet.Columns["A", missing];
            column.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 3 - Assigning Resources to All Activities", "The schedule should reflect what resources (e.g., labor and materials) are needed to do the work, whether all required resources will be available when needed, and whether any funding or time constraints exist.", workSheet, 500,110);
            string purposeString = "Purpose:" + Environment.NewLine + Environment.NewLine + "Resources are people, materials or costs required to complete a task.  Since the relationship between tasks and resources is many to many, the ability to have resources under or overallocated is likely.  " 
                + Environment.NewLine + Environment.NewLine + "Checks and Guidance:" + Environment.NewLine + Environment.NewLine + "This table lists the resources and flags those resources that are overallocated." 
                + Environment.NewLine + Environment.NewLine + "Work resources have Max Units assigned to them.  A person with 100% max unit (or 1) is full time.  Given a standard calendar, if any combination of this person's assignments exceeds 8 hours a work day, they will be overallocated.  A person at, say, 75% max unit is part time, and will be overallocated if any combination of assignments exceeds 6 hours a work day.  Work resources can also refer to groups.  A group, such as Engineers, with 300% max units, or 3, represents 3 full time engineers."
                + Environment.NewLine + Environment.NewLine + "To fix overallocated resources, consider delaying the task, exchanging or augmenting resources for the task.  The total resource list can provide a dashboard for resource substitution." 
                + Environment.NewLine + Environment.NewLine + "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine + "This table is simply the resource list.  Note that this is a Resource View, not a Task View.  There is no associated Gantt chart.  Any resource that is overallocated will be indicated in the Overallocated column.";
            
            DrawSideBar(workSheet, purposeString);
            
            var withResources = key.ProjectInformation.ResourceList;
            List<IResource> overallocated = null;
            var isModelResourced = true;
            try
            {
                // ToList forces the Overallocated flag to be read for every resource inside this
                // try. Without it, the lazy Where would not run until enumerated, so an exception
                // raised while reading the flag would escape later instead of being caught here.
                overallocated = withResources.Where(p => p.Overallocated == true).ToList();
            }
            catch (Exception)
            {
                // On any exception, overallocated stays null and isModelResourced is false. Every
                // later read of overallocated, Peak or Overallocated checks this flag first, so
                // those cells show N/A rather than throwing.
                isModelResourced = false;
            }
            var countInformation = new ExcelTable();
            countInformation.CreateSupportingTaskSheet = createTaskSheet;
            var colOne = countInformation.AddColumn(" ");
            var colTwo = countInformation.AddColumn("  ");
            var row1 = countInformation.AddRow();
            row1[colOne].CellText = "Total Resources";
            row1[colTwo].CellText = withResources.Count.ToString();
            row1 = countInformation.AddRow();
            row1[colOne].CellText = "Overallocated Resources";
            // Total Resources comes straight from the list's Count and is filled even when the
            // overallocation read failed.
            row1[colTwo].CellText = isModelResourced == true ? overallocated.Count.ToString() : "N/A";
            var range = ExcelHelpers.MakeTable(workSheet, 10, 2, countInformation);
            if (createTaskSheet == true)
            {
                var taskColumnInfo = new ExcelTable();
                taskColumnInfo.AddColumn("Resource Name");
                taskColumnInfo.AddColumn("Type");
                taskColumnInfo.AddColumn("Max Units");
                taskColumnInfo.AddColumn("Peak");
                taskColumnInfo.AddColumn("Overallocated");
                taskColumnInfo.AddColumn("Std. Rate");
                taskColumnInfo.AddColumn("Cost");
                taskColumnInfo.AddColumn("Work");
                // The loop variable is named task, but each item is an IResource from the resource
                // list. Max Units, Std. Rate, Cost and Work are read without the isModelResourced
                // check, so they are shown even when that flag is false.
                foreach (var task in withResources)
                {
                    var row = taskColumnInfo.AddRow();
                    row["Resource Name"].CellText = task.Name;
                    row["Type"].CellText = task.ResourceType.ToString();
                    row["Max Units"].CellText = task.MaxUnits.ToString();
                    row["Peak"].CellText = isModelResourced == true ? task.Peak.ToString() : "N/A";
                    row["Overallocated"].CellText = isModelResourced == true ? (task.Overallocated == true ? "Yes" : "No") : "N/A";
                    row["Std. Rate"].CellText = task.StandardRate.ToString();
                    row["Cost"].CellText = task.Cost.ToString();
                    row["Work"].CellText = task.Work.ToString();
                }
                // Row 14 follows the two-row count table at row 10.
                var range2 = ExcelHelpers.MakeTable(workSheet, 14, 2, taskColumnInfo);
            }


        }

        /// <summary>
        /// Fills the Lags sheet for one project. For incomplete, non-summary, non-recurring tasks,
        /// it scans each task's Successors text for '+' (lag) and '-' (lead). It writes three
        /// counts at row 10, column 2, and can list every examined task starting at row 16.
        /// </summary>
        private void DrawBP29Lags(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
             var sheetName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Lags");
            var workSheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            workSheet.Tab.Color = tabColors[1];
            Microsoft.Office.Interop.Excel.Range column = workSheet.Columns["A", missing];
            column.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.", workSheet, 500,110);
            string purposeString = "Purpose:" + Environment.NewLine + Environment.NewLine + "Constraints and lags should be used sparingly.  Lags should represent only the passing of time on detailed program schedules and should never be used to replace a task, whereas in summary schedules used for schedule risk, the lags may have to be longer.  Total float that is more than 5 percent of the total program schedule may indicate that the network schedule is not yet mature."
                + Environment.NewLine + Environment.NewLine + "Checks and Guidance:" + Environment.NewLine + Environment.NewLine + "This table summarizes the number of lags and leads (negative lags)."
                + Environment.NewLine + Environment.NewLine + "To reduce activities with leads and lags, examine the relationship between successors and predecessors to determine if leads or lags can be lessened.  Lag is usually the result of overlapping personnel requirements and there is a need to build in a delay to assure that the succeeding activity is properly manned and properly staffed.  Resource reallocation may be considered to lessen these delays."
                + Environment.NewLine + Environment.NewLine + "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine + "Non-summary, non-recurring tasks where percent complete is less than 100% are examined.  The task successor data is analyzed to search for leads and lags.  Whenever this value is non-zero, it will be categorized in the table above.";
            DrawSideBar(workSheet, purposeString);
            var tasks = reportOutput.ExtractedTasksByProject[key].Where(p => p.PercentComplete < 100 && p.Summary == false && p.Recurring == false).ToList();
            // The counts are of tasks, not of links, and only characters are checked: any '+' or
            // '-' anywhere in the successor text marks the task, however many links carry one. For
            // example, a task whose text holds one '+' and two '-' adds 1 to lags, 1 to leads and
            // 1 to the total.
            var leadsAndLags = tasks.Where(p => p.Successors.Contains("+") || p.Successors.Contains("-")).ToList();
            var leads = tasks.Where(p => p.Successors.Contains("-")).ToList();
            var lags = tasks.Where(p => p.Successors.Contains("+")).ToList();
            var countInformation = new ExcelTable();
            countInformation.CreateSupportingTaskSheet = createTaskSheet;
            var colOne = countInformation.AddColumn(" ");
            var colTwo = countInformation.AddColumn("  ");
            var row1 = countInformation.AddRow();
            row1[colOne].CellText = "Activities with Lags";
            row1[colTwo].CellText = lags.Count.ToString();
            row1 = countInformation.AddRow();
            row1[colOne].CellText = "Activities with Leads";
            row1[colTwo].CellText = leads.Count.ToString();
            row1 = countInformation.AddRow();
            row1[colOne].CellText = "Total Lags and Leads";
            // A task with both marks falls in both lists but is counted only once here, so this
            // total can be below lags plus leads. With 3 lag-only tasks, 2 lead-only tasks and 1
            // mixed task, it shows 6 against 4 lags and 3 leads.
            row1[colTwo].CellText = leadsAndLags.Count.ToString();
            Microsoft.Office.Interop.Excel.Range range = ExcelHelpers.MakeTable(workSheet, 10, 2, countInformation);
            if (createTaskSheet == true)
            {
                var taskColumnInfo = new ExcelTable();
                taskColumnInfo.AddColumn("UID");
                taskColumnInfo.AddColumn("Name");
                taskColumnInfo.AddColumn("Successors");
                taskColumnInfo.AddColumn("Lead");
                taskColumnInfo.AddColumn("Lag");
                // The list covers every examined task, including those with neither mark, not just
                // the ones counted above.
                foreach (var task in tasks)
                {
                    var rowData = taskColumnInfo.AddRow();
                    rowData["UID"].CellText = task.StrippedUniqueID();
                    rowData["Name"].CellText = task.Name;
                    rowData["Successors"].CellText = task.Successors;
                    // These are the same character tests as the filters above, so a Yes here
                    // matches membership in the leads or lags list.
                    rowData["Lead"].CellText = task.Successors.Contains("-") ? "Yes" : "No";
                    rowData["Lag"].CellText = task.Successors.Contains("+") ? "Yes" : "No";
                }
                // Row 16 follows the three-row count table that starts at row 10.
                ExcelHelpers.MakeTable(workSheet, 16, 2, taskColumnInfo);
            }
        }
    }
}
