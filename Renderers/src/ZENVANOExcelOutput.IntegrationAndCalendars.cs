/*
 * Builds three best-practice worksheets in the active Excel workbook: vertical integration of
 * baseline dates, horizontal integration of task links, and weekend start or finish dates under
 * calendars. Each method follows the same sequence: reserve a unique sheet name, append the sheet,
 * color its tab, widen column A, and draw the shared header and an explanatory side bar. It then
 * writes a summary table at row 10 and, when createTaskSheet is set, a per-task detail table at
 * row 14. The vertical check reads a precomputed score from the report's criterion results. The
 * horizontal and calendar checks compute their counts directly from the project's extracted task
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPAInternal;
using SPAInternal.OfficeHelpers;
using SPACommon.Objects;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.PowerPoint;
using Point = System.Drawing.Point;
using SPACommon;

namespace Renderers
{
    public partial class ZENVANOExcelOutput : IOutputRenderer
    {
        /// <summary>
        /// Reports summary tasks whose baseline dates disagree with their children. It does not
        /// compare dates itself; it shows the Total and matched tasks of an already computed
        /// criterion score for this project key.
        /// </summary>
        private void DrawBP52VerticalIntegration(ReportOutput reportOutput, ExtractedTaskInformation extractedTaskInformation)
        {
            // The name is resolved against the active workbook before the sheet exists, so it is
            // computed first and then handed to AddWorksheetToEnd.
            string sheetName =
                ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Vertical Integration");
            Microsoft.Office.Interop.Excel.Worksheet sheet;
            sheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            // Index 4 is shared with the horizontal integration sheet, so both best practice 5
            // sheets get the same tab color; the calendars sheet uses index 3.
            sheet.Tab.Color = tabColors[4];
            Microsoft.Office.Interop.Excel.Range range = sheet.Columns["A", missing] as Microsoft.Office.Interop.Excel.Range;
            range.ColumnWidth = 29;
            // This header call, text and dimensions included, is duplicated in
            // DrawBP51HorizontalIntegration, so an edit to one should be mirrored in the other to
            // keep the two sheets consistent.
            DrawBestPracticesHeader("Best Practice 5 - Horizontal and Vertical Integration", "The detailed schedule should be horizontally integrated, meaning that it should link products and outcomes associated with other sequenced activities. These links are commonly referred to as \"handoffs\" and serve to verify that activities are arranged in the right order to achieve aggregated products or outcomes. The IMS should also be vertically integrated, meaning that traceability exists among varying levels of activities and supporting tasks and sub-task. Such mapping or alignment among levels enables different groups to work to the same master schedule.", sheet, 500f, 110f);

            string sideText = "Purpose:" + Environment.NewLine + Environment.NewLine +
                "Baseline Vertical Schedule Integration checks to make sure that the Baseline Start and Baseline Finish dates for each summary task are correct. The Baseline Start date of a summary task should correspond to the earliest Baseline Start date of its children tasks. Similarly, the Baseline Finish date of a summary task should correspond to the latest Baseline Finish date of its children." + Environment.NewLine + Environment.NewLine +
                "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
                "In a \"bottom up\" schedule (like Microsoft Project), the only information that should be entered for a summary task is \"documentation\" information like its name. Everything else (dates, cost, duration, work, etc.) should be determined by the values of its immediate children tasks.  The schedule can be erroneously changed so that there is a mismatch in the rolled up dates. For example, if a scheduler manually changes a date, it may be different from the one that is automatically calculated by the scheduling application." + Environment.NewLine + Environment.NewLine +
                "If a baseline start date or baseline finish date falls outside of the range of the summary task, it is added to the table.  Some ideas for addressing this:" + Environment.NewLine + Environment.NewLine +
                "• Examine the Baseline Start and Baseline Finish dates to verify that one or both is incorrect." + Environment.NewLine +
                "• Check with the scheduler; are they overwriting the calculated values for these fields? If so, that practice should be discontinued. Baseline dates should not be manually modified, and summary task values should be calculated by the scheduling application." + Environment.NewLine +
                "• Correct the actual dates that are incorrect." + Environment.NewLine + Environment.NewLine +
                "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
                "Each Summary Tasks is checked against its immediate children." + Environment.NewLine + Environment.NewLine +
                "The earliest Baseline Start of the children should match the summary's Baseline Start." + Environment.NewLine + Environment.NewLine +
                "The latest Baseline Finish of the children should match the summary's Baseline Finish.";

            DrawSideBar(sheet, sideText);
            // Finds the output item by its fixed criterion identifier and takes its score for this
            // project key. FirstOrDefault yields null when no item carries that identifier, and
            // the next branch turns that into a message on the sheet.
            Score result = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{7FBB3468-EDF5-49b3-914C-2028FCBC0776}")
                .Select(p => p.Score[extractedTaskInformation]).FirstOrDefault();
            if (result == null)
            {
                // The message goes to row 10, column 2, the same cell where the summary table
                // would otherwise start.
                ExcelHelpers.SetCellText(sheet, 10, 2, "Unable to locate Baseline Vertical Integration criterion in this report");
            }
            else
            {
                ExcelTable table = new ExcelTable();
                // The two headers are different whitespace strings, so the columns stay distinct
                // while their headers look blank.
                var col1 = table.AddColumn(" ");
                var col2 = table.AddColumn("  ");
                var row = table.AddRow();
                row[col1].CellText = "Baseline Vertical Schedule Integration";
                row[col1].AutoFit = true;
                // The criterion's Total is shown as a plain string, with no percentage computed
                // against the task count.
                row[col2].CellText = result.Total.ToString();
                ExcelHelpers.MakeTable(sheet, 10, 2, table);

                // Unlike the other two sheets, the detail table here also needs at least one
                // matched task; with none, the sheet ends after the summary table.
                if (createTaskSheet && result.MatchedTasks.Count() > 0)
                {
                    var list = reportOutput.ExtractedTasksByProject[extractedTaskInformation];

                    // Rows come out in the order of the project's task list, not the order of
                    // MatchedIds, because the filter walks the project list.
                    var filteredList = list.Where(p => result.MatchedIds.Contains(p.UniqueID)).ToList();

                    ExcelTable table2 = new ExcelTable();
                    table2.AddColumn("UID");
                    table2.AddColumn("Task Name");
                    table2.AddColumn("Baseline Start");
                    table2.AddColumn("Baseline Finish");
                    table2.AddColumn("Predecessors");
                    table2.AddColumn("Successors");

                    // The foreach casts each item to BelrovelTaskBase, so a list item of another
                    // IBelrovelTask type would throw InvalidCastException.
                    foreach (BelrovelTaskBase task in filteredList)
                    {
                        ExcelRowData rowData = table2.AddRow();
                        rowData["UID"].CellText = task.StrippedUniqueID();
                        rowData["Task Name"].CellText = task.Name;
                        // DateTime.MinValue marks a missing baseline, so a task with no baseline
                        // start shows N/A instead of the minimum date.
                        rowData["Baseline Start"].CellText = task.BaselineStart == DateTime.MinValue ? "N/A" : task.BaselineStart.ToShortDateString();
                        rowData["Baseline Finish"].CellText = task.BaselineFinish == DateTime.MinValue ? "N/A" : task.BaselineFinish.ToShortDateString();
                        rowData["Predecessors"].CellText = task.Predecessors;
                        rowData["Successors"].CellText = task.Successors;
                    }
                    // The detail table starts at row 14, below the summary table placed at row 10.
                    ExcelHelpers.MakeTable(sheet, 14, 2, table2);
                }
            }
        }

        /// <summary>
        /// Counts open work tasks with no predecessor or no successor text and lists them. All
        /// figures are computed here from the project's task list, with no stored criterion result.
        /// </summary>
        private void DrawBP51HorizontalIntegration(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            string sheetName =
                ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Horizontal Integration");
            Microsoft.Office.Interop.Excel.Worksheet sheet;
            sheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            // Same tab color index as the vertical integration sheet, grouping both best practice
            // 5 sheets.
            sheet.Tab.Color = tabColors[4];
            Microsoft.Office.Interop.Excel.Range range = sheet.Columns["A", missing] as Microsoft.Office.Interop.Excel.Range;
            range.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 5 - Horizontal and Vertical Integration", "The detailed schedule should be horizontally integrated, meaning that it should link products and outcomes associated with other sequenced activities. These links are commonly referred to as \"handoffs\" and serve to verify that activities are arranged in the right order to achieve aggregated products or outcomes. The IMS should also be vertically integrated, meaning that traceability exists among varying levels of activities and supporting tasks and sub-task. Such mapping or alignment among levels enables different groups to work to the same master schedule.", sheet, 500f, 110f);

            string sideText = "Purpose:" + Environment.NewLine + Environment.NewLine +
                "This table displays the activities that are missing successors or predecessors.  This is a dashboard for achieving horizontal integration." + Environment.NewLine + Environment.NewLine +
                "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
                "When a task is missing a successor, predecessor or both, it isn't part of the schedule network. Its start date is either entered manually or assigned to the start date of a project. There are potential problems with both cases. Whether it is entered manually or automatically assigned to the project's start date, it raises some questions. Is there a good reason for a task to start on that specific date? Is that the best use of the resource on that day? In the real world, are there in fact tasks that must finish before this task can start? " + Environment.NewLine + Environment.NewLine +
                "In some cases, it's okay for a task to have no predecessors. If you create a milestone representing the start of the project, it will naturally not have any predecessors. In general, though, it's a scheduling best practice for tasks to have predecessors." + Environment.NewLine + Environment.NewLine +
                "For each task that is missing a predecessor or successor:" + Environment.NewLine + Environment.NewLine +
                "•	Investigate why the task's start and finish date is set to its present value." + Environment.NewLine +
                "•	Identify whether there are actually tasks that it depends on and link them to the task by setting the task's predecessors." + Environment.NewLine +
                "If there are in fact no predecessors or successors, set the predecessor to a milestone representing the start of the project or the successor to a milestone representing the end of the project. Avoid manually setting a start date for the task." + Environment.NewLine + Environment.NewLine +
                "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
                "Non-summary, non-recurring tasks where percent complete is less than 100% are examined.  If the predecessor or successor chain is empty, the task is added to the table.";
            DrawSideBar(sheet, sideText);

            // The same per-project task list is read by the calendars sheet, so both apply their
            // filters to one source.
            var projectTasks = reportOutput.ExtractedTasksByProject[key];
            // Eligible means not a summary task and PercentComplete below 100; a task at 99 is
            // kept, one at 100 is dropped.
            List<IBelrovelTask> eligibleTasks = projectTasks.Where(p => !p.Summary && p.PercentComplete < 100).ToList();
            // Null and empty link strings both count as missing. A task with neither link lands in
            // both lists and is counted in both summary rows.
            List<IBelrovelTask> missingSuccessors = eligibleTasks.Where(p => string.IsNullOrEmpty(p.Successors)).ToList();
            List<IBelrovelTask> missingPredecessors = eligibleTasks.Where(p => string.IsNullOrEmpty(p.Predecessors)).ToList();

            ExcelTable table = new ExcelTable();
            var col1 = table.AddColumn(" ");
            var col2 = table.AddColumn("  ");
            var col3 = table.AddColumn("%");
            var row = table.AddRow();
            row[col1].CellText = "Missing Predecessors";
            row[col2].CellText = missingPredecessors.Count().ToString();
            // Without this guard an empty eligible list would divide 0.0 by 0.0 and print NaN
            // instead of N/A.
            if (eligibleTasks.Count() == 0)
            {
                row[col3].CellText = "N/A";
            }
            else
            {
                // For example, 3 tasks missing predecessors out of 12 eligible gives 0.25, which
                // the "p" format shows as 25 percent using the current culture's percent pattern.
                row[col3].CellText = ((double)missingPredecessors.Count() / (double)eligibleTasks.Count()).ToString("p");
            }
            row = table.AddRow();
            row[col1].CellText = "Missing Successors";
            row[col2].CellText = missingSuccessors.Count().ToString();
            if (eligibleTasks.Count() == 0)
            {
                row[col3].CellText = "N/A";
            }
            else
            {
                row[col3].CellText = ((double)missingSuccessors.Count() / (double)eligibleTasks.Count()).ToString("p");
            }
            ExcelHelpers.MakeTable(sheet, 10, 2, table);

            // The detail table is drawn whenever the flag is set, even with no qualifying tasks,
            // unlike the vertical check.
            if (createTaskSheet)
            {
                ExcelTable table2 = new ExcelTable();
                table2.AddColumn("UID");
                table2.AddColumn("Task Name");
                table2.AddColumn("Predecessors");
                table2.AddColumn("Successors");

                // The OR condition lists each task once, so the row count can be below the sum of
                // the two counts. For example, 2 missing predecessors and 3 missing successors
                // with 1 task missing both gives 4 rows.
                foreach (BelrovelTaskBase task in eligibleTasks.Where(p => string.IsNullOrEmpty(p.Successors) ||
                    string.IsNullOrEmpty(p.Predecessors)))
                {
                    ExcelRowData rowData = table2.AddRow();
                    rowData["UID"].CellText = task.StrippedUniqueID();
                    rowData["Task Name"].CellText = task.Name;
                    rowData["Predecessors"].CellText = task.Predecessors;
                    rowData["Successors"].CellText = task.Successors;
                }
                ExcelHelpers.MakeTable(sheet, 14, 2, table2);
            }
        }

        /// <summary>
        /// Counts open work tasks whose scheduled start or finish falls on a Saturday or Sunday and
        /// lists them. Only the day of week of each date is checked; no calendar or holiday data is
        /// consulted.
        /// </summary>
        private void DrawBP42Calendars(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // Best practice four worksheet 
            string sheetName =
                ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Calendars");
            Microsoft.Office.Interop.Excel.Worksheet sheet;
            sheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, sheetName);
            // Index 3 sets this best practice 4 sheet apart from the best practice 5 sheets, which
            // use index 4.
            sheet.Tab.Color = tabColors[3];
            Microsoft.Office.Interop.Excel.Range range = sheet.Columns["A", missing] as Microsoft.Office.Interop.Excel.Range;
            range.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 4 - Establishing the Duration of Activities", "The schedule should realistically reflect how long each activity will take to execute. In determining the duration of each activity, the same rationale, historical data, and assumptions used for cost estimating should be used. Durations should be reasonably short, meaningful, allow for discrete progress measurement, (i.e., 44 working days—two working months—or less for near- term effort) and have specific start and finish dates. However, schedules that contain planning packages and summary planning packages as activities will normally be greater than one month in duration until broken into work packages and/or specific activities.", sheet, 500f, 110f);

            string sideText = "Purpose:" + Environment.NewLine + Environment.NewLine +
                "This table displays the activities that are scheduled to start or finish on a Saturday or Sunday. " + Environment.NewLine + Environment.NewLine +
                "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
                "If activities are occurring on weekends or holidays, investigate whether this is caused by task calendars or resource calendars.  " + Environment.NewLine + Environment.NewLine +
                "If the task needs to be moved and the task is underway, consider splitting the task.  Splitting the task involves interrupting the work and moving a portion of the task later in the schedule.  If the task has not yet started, the start or finish date should be changed so that it does not fall on a Saturday or Sunday." + Environment.NewLine + Environment.NewLine +
                "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
                "Activities are scheduled using a hierarchy of calendars.  The Standard Base calendar is overridden by Task calendars, and Task calendars are overridden by resource calendars.  The planned start is examined for the “Starting On” section and the planned finish date is examined for the \"Finishing On\" section.";
            DrawSideBar(sheet, sideText);

            var projectTasks = reportOutput.ExtractedTasksByProject[key];
            // Same eligibility rule as the horizontal check, so Total Remaining here matches that
            // sheet's eligible count.
            List<IBelrovelTask> eligibleTasks = projectTasks.Where(p => !p.Summary && p.PercentComplete < 100).ToList();
            // DayOfWeek is read from the stored Start value as is, with no time zone conversion,
            // and the four lists are built independently.
            List<IBelrovelTask> saturdayStarters = eligibleTasks.Where(p => p.Start.DayOfWeek == DayOfWeek.Saturday).ToList();
            List<IBelrovelTask> sundayStarters = eligibleTasks.Where(p => p.Start.DayOfWeek == DayOfWeek.Sunday).ToList();
            List<IBelrovelTask> saturdayFinishers = eligibleTasks.Where(p => p.Finish.DayOfWeek == DayOfWeek.Saturday).ToList();
            List<IBelrovelTask> sundayFinishers = eligibleTasks.Where(p => p.Finish.DayOfWeek == DayOfWeek.Sunday).ToList();

            ExcelTable table = new ExcelTable();
            var col1 = table.AddColumn(" ");
            var col2 = table.AddColumn("  ");
            var row = table.AddRow();
            row[col1].CellText = "Total Remaining";
            // Total Remaining is the eligible count: every non-summary task under 100 percent
            // complete, weekend or not.
            row[col2].CellText = eligibleTasks.Count().ToString();
            ExcelHelpers.MakeTable(sheet, 10, 2, table);

            ExcelTable table2 = new ExcelTable();
            var col3 = table2.AddColumn(" ");
            var col4 = table2.AddColumn("Starting On");
            var col5 = table2.AddColumn("Finishing On");
            row = table2.AddRow();
            row[col3].CellText = "Saturday";
            row[col4].CellText = saturdayStarters.Count().ToString();
            // A task starting on a Saturday and finishing on a Sunday adds one to
            // Saturday/Starting On and one to Sunday/Finishing On.
            row[col5].CellText = saturdayFinishers.Count().ToString();
            row = table2.AddRow();
            row[col3].CellText = "Sunday";
            row[col4].CellText = sundayStarters.Count().ToString();
            row[col5].CellText = sundayFinishers.Count().ToString();
            // This second table shares row 10 with the first but starts at column 6, so the two
            // sit side by side above the detail table at row 14.
            ExcelHelpers.MakeTable(sheet, 10, 6, table2);

            if (createTaskSheet)
            {
                ExcelTable table3 = new ExcelTable();
                ExcelColumnInformation col6 = table3.AddColumn("UID");
                ExcelColumnInformation col7 = table3.AddColumn("Task Name");
                ExcelColumnInformation col8 = table3.AddColumn("Start");
                ExcelColumnInformation col9 = table3.AddColumn("Finish");
                ExcelColumnInformation col10 = table3.AddColumn("Task Calendar");
                ExcelColumnInformation col11 = table3.AddColumn("Summary");

                // This loops over the eligible tasks that start or finish on a Saturday or Sunday.
                // The Summary column is always "No" because summary tasks were filtered out earlier.
                foreach (BelrovelTaskBase task in eligibleTasks.Where(p =>
                    p.Start.DayOfWeek == DayOfWeek.Saturday || p.Start.DayOfWeek == DayOfWeek.Sunday ||
                    p.Finish.DayOfWeek == DayOfWeek.Saturday || p.Finish.DayOfWeek == DayOfWeek.Sunday))
                {
                    ExcelRowData rowData = table3.AddRow();
                    rowData["UID"].CellText = task.StrippedUniqueID();
                    rowData["Task Name"].CellText = task.Name;
                    // Unlike the baseline columns on the vertical sheet, Start and Finish are
                    // printed with no N/A substitution for DateTime.MinValue.
                    rowData["Start"].CellText = task.Start.ToShortDateString();
                    rowData["Finish"].CellText = task.Finish.ToShortDateString();
                    // The task's calendar name is shown as stored, to help tell whether a task
                    // calendar caused the weekend date.
                    rowData["Task Calendar"].CellText = task.Calendar;
                    rowData["Summary"].CellText = task.Summary ? "Yes" : "No";
                }
                ExcelHelpers.MakeTable(sheet, 14, 2, table3);
            }
        }
    }
}
