/*
 * Four private methods each add one worksheet to the active workbook for a link check on one
 * project's tasks: high convergence, links on summary tasks, start-to-finish links and dangling
 * activities. They all follow the same sequence: get a sheet name from ReportUtils, append the
 * sheet, set the tab colour and column A width, then draw the shared best-practice header and a
 * sidebar of guidance text. Each then filters reportOutput.ExtractedTasksByProject[key] and writes
 * a summary ExcelTable at (10, 2). When the createTaskSheet field is set, each also writes a task
 * table further down. The methods share the app, tabColors, missing and createTaskSheet members of
 * the partial class, and none of them depends on another having run first.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SPAInternal;
using SPAInternal.OfficeHelpers;
using SPACommon.Extensions;
using SPACommon.OfficeHelpers;
using Microsoft.Office.Interop.Excel;
using SPACommon;
using SPACommon.Objects;
using Application = Microsoft.Office.Interop.Excel._Application;
using System.Windows.Media;
using Color = System.Drawing.Color;
using Color2 = System.Windows.Media.Color;
using Rectangle = System.Windows.Shapes.Rectangle;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using SPACriteria.ZENVANO;

#endregion

namespace Renderers
{
    public partial class ZENVANOExcelOutput : IOutputRenderer
    {
        /// <summary>
        /// Reports the largest number of predecessor entries held by any incomplete, non-summary,
        /// non-recurring task, as a single "Max Convergence" figure. With createTaskSheet set, it
        /// adds a per-task table that shows each applicable task's own count.
        /// </summary>
        private void DrawBP25HighConvergence(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // The sheet gets the name returned by the helper, which is given the active workbook
            // and the base label "Convergence", rather than the bare label.
            string ws_name =  ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Convergence");
            Worksheet current_worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, ws_name);
            current_worksheet.Tab.Color = tabColors[1];
            // The second index argument is the missing value, so only the column letter selects
            // the range. The result is cast with "as", so if the cast yields null, the ColumnWidth
            // assignment on the next line throws a NullReferenceException.
            Microsoft.Office.Interop.Excel.Range summary_worksheet_other_column = current_worksheet.Columns["A", missing]as Microsoft.Office.Interop.Excel.Range;
            summary_worksheet_other_column.ColumnWidth = 29;
            // This header title and body text are repeated word for word in all four methods here,
            // so a change to the wording has to be made in each copy.
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.", current_worksheet, 500, 110);
            string message = "Purpose:" + Environment.NewLine + Environment.NewLine +
            "The convergence check looks for several parallel tasks that come together at a single successor.  High convergence may lend itself to a riskier critical path since any number of tasks that slip could put the successor in jeopardy.  Path convergence is quite common to find as a project unfolds and it can cause for confusion if not handled carefully by the project team." + Environment.NewLine + Environment.NewLine +
            "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
            "The table lists the tasks with the highest convergence value." + Environment.NewLine + Environment.NewLine +

            "To reduce the convergence value, architect the task chains into more than one successor activity." + Environment.NewLine + Environment.NewLine +
             "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
             "Non-summary, non-recurring tasks where percent complete is less than 100% are examined.  The convergence calculation counts the number of predecessors in the tasks that match the above criteria.";
            DrawSideBar(current_worksheet, message);

            // Tasks at 100 percent complete or above are dropped, along with summary and recurring
            // tasks. For example, a task at 100 percent with five predecessors contributes nothing
            // to the maximum.
            List<IBelrovelTask> applicable_tasks = reportOutput.ExtractedTasksByProject[key].Where(p => p.PercentComplete < 100 && !p.Summary && !p.Recurring).ToList();
            Dictionary<string, int> predecessors = new Dictionary<string, int>();
            // The foreach casts each IBelrovelTask to BelrovelTaskBase. Any element that is not a
            // BelrovelTaskBase would raise an InvalidCastException here, before any row is
            // written.
            foreach (BelrovelTaskBase task in applicable_tasks)
            {
                // Tasks whose Predecessors text is null or empty get no dictionary entry at all.
                // The task table shows them as "0" later, through the ContainsKey branch.
                if (!string.IsNullOrEmpty(task.Predecessors))
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so UniqueID must
                    // be distinct among the applicable tasks. The stored figure is the number of
                    // entries: "4,7,9" stores 3, and a single entry such as "4" stores 1.
                    predecessors.Add(task.UniqueID, task.Predecessors.CountCharacters(',') + 1);
                }
            }

            // Max throws on an empty sequence, so the count is checked first. If no applicable
            // task has any predecessors, the result is 0. Only predecessors count towards
            // convergence, as the sidebar says.
            int maxNumPredecessors = predecessors.Count() > 0 ? predecessors.Max(p => p.Value) : 0;
            // The summary table has a single data row. Its label column is headed by a single
            // space, so the label cell has a non-empty key to address.
            ExcelTable summary_table = new ExcelTable();
            // The table is told whether a supporting task sheet is being produced, using the same
            // flag that gates the task table below.
            summary_table.CreateSupportingTaskSheet = createTaskSheet;
            summary_table.AddColumn(" ");
            summary_table.AddColumn("Count");
            ExcelRowData summary_summary_table_row = summary_table.AddRow();
            summary_summary_table_row[" "].CellText = "Max Convergence";
            summary_summary_table_row[" "].AutoFit = true;
            summary_summary_table_row["Count"].CellText = maxNumPredecessors.ToString();
            // The summary table is anchored at (10, 2), and the task table, when drawn, is
            // anchored at (14, 2) below it.
            ExcelHelpers.MakeTable(current_worksheet, 10, 2, summary_table);

            // When createTaskSheet is false, only the header, the sidebar and the one-row summary
            // appear on the sheet.
            if (createTaskSheet) {
                ExcelTable task_table = new ExcelTable();
                task_table.AddColumn("UID");
                task_table.AddColumn("Name");
                task_table.AddColumn("Milestone");
                task_table.AddColumn("Summary");
                task_table.AddColumn("Predecessors");
                task_table.AddColumn("Successors");
                task_table.AddColumn("External Task");
                task_table.AddColumn("Number of Predecessors");

                // One row is written per applicable task, not only for the tasks that reach the
                // maximum. A reader finds the highest-convergence tasks by sorting or scanning the
                // "Number of Predecessors" column.
                foreach (BelrovelTaskBase task in applicable_tasks) {
                    ExcelRowData task_summary_task_row = task_table.AddRow();
                    // The sheet shows StrippedUniqueID, while the dictionary lookup below uses the
                    // full UniqueID, because that is the key the counting loop stored.
                    task_summary_task_row["UID"].CellText = task.StrippedUniqueID();
                    task_summary_task_row["Name"].CellText = task.Name;
                    task_summary_task_row["Milestone"].CellText = task.Milestone ? "Yes" : "No";
                    task_summary_task_row["Summary"].CellText = task.Summary ? "Yes" : "No";
                    // The displayed text comes from UniqueIDPredecessors, while the count was
                    // taken from the Predecessors property.
                    task_summary_task_row["Predecessors"].CellText = task.UniqueIDPredecessors;
                    task_summary_task_row["Successors"].CellText = task.UniqueIDSuccessors;
                    task_summary_task_row["External Task"].CellText = task.ExternalTask ? "Yes" : "No";
                    // ContainsKey guards the indexer, which would throw a KeyNotFoundException for
                    // a task that was skipped for having no predecessors.
                    if (predecessors.ContainsKey(task.UniqueID)) {
                        task_summary_task_row["Number of Predecessors"].CellText = predecessors[task.UniqueID].ToString();
                    } else {
                        task_summary_task_row["Number of Predecessors"].CellText = "0";
                    }
                }
                // This is drawn only after every row has been added to task_table, so the whole
                // table is written in one call.
                ExcelHelpers.MakeTable(current_worksheet, 14, 2, task_table);
            }            
        }
        /// <summary>
        /// Counts incomplete summary tasks that carry predecessor or successor text. It reports
        /// that count and its share of all incomplete tasks, and it can list the project's tasks in
        /// a supporting table.
        /// </summary>
        private void DrawBP24SummaryLinks(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // The base label here is "Summary Links". The helper derives the actual sheet name
            // from it against the active workbook.
            string ws_name = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Summary Links");
            Worksheet current_worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, ws_name);
            current_worksheet.Tab.Color = tabColors[1];
            Microsoft.Office.Interop.Excel.Range summary_worksheet_other_column = current_worksheet.Columns["A", missing]as Microsoft.Office.Interop.Excel.Range;
            summary_worksheet_other_column.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.", current_worksheet, 500, 110);
            string message = "Purpose:" + Environment.NewLine + Environment.NewLine +
            "Summary tasks are used as a container for other tasks.  Because they aren't really tasks, they should not be linked with predecessors or successors. Doing so can cause unpredictable results in the calculation of planned start and finish dates. This can interfere with the calculation of an accurate critical path." + Environment.NewLine + Environment.NewLine +
            "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
           "The table simply contains a count of activities with links to and from a summary task.  This is identified as a task where the Summary flag is “Yes” and predecessors or successors exist." + Environment.NewLine + Environment.NewLine +
           "To correct this problem, remove the link between the predecessor or successor and the summary task." + Environment.NewLine + Environment.NewLine +
            "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
            "Tasks with the Summary flag set to \"Yes\" are considered.  If the task's successor or predecessor is not empty, this task is flagged.";
            DrawSideBar(current_worksheet, message);

            // Only the percent-complete filter applies here, because summary tasks are the ones
            // being examined. This list is also the denominator for "% of Remaining".
            List<IBelrovelTask> applicable_tasks = reportOutput.ExtractedTasksByProject[key].Where(p => p.PercentComplete < 100).ToList();
            // A summary task is flagged when either its Predecessors or its Successors text is
            // non-empty. For example, a summary task with successors "8" and no predecessors is
            // counted once, not twice.
            List<IBelrovelTask> this_problem_tasks = applicable_tasks.Where(p=> p.Summary && (!string.IsNullOrEmpty(p.Predecessors) || !string.IsNullOrEmpty(p.Successors))).ToList();

            ExcelTable summary_table = new ExcelTable();
            summary_table.CreateSupportingTaskSheet = createTaskSheet;
            summary_table.AddColumn(" ");
            summary_table.AddColumn("Count");
            summary_table.AddColumn("% of Remaining");
            ExcelRowData summary_summary_table_row = summary_table.AddRow();
            summary_summary_table_row[" "].CellText = "Summary Links";
            summary_summary_table_row[" "].AutoFit = true;
            summary_summary_table_row["Count"].CellText = this_problem_tasks.Count().ToString();
            // For 3 flagged tasks out of 40 incomplete tasks, the ratio 0.075 is formatted with
            // "p2" as 7.50 percent, with the separator and sign following the current culture.
            // With no incomplete tasks, "NA" is shown instead of the NaN that 0.0 / 0 would give.
            summary_summary_table_row["% of Remaining"].CellText = applicable_tasks.Count() > 0 ? (((double)this_problem_tasks.Count() / applicable_tasks.Count()).ToString("p2")) : ("NA");
            // The summary table again sits at (10, 2), the same spot used by the other checks in
            // this file.
            ExcelHelpers.MakeTable(current_worksheet, 10, 2, summary_table);

            if (createTaskSheet) {
                ExcelTable task_table = new ExcelTable();
                task_table.AddColumn("UID");
                task_table.AddColumn("Name");
                task_table.AddColumn("Milestone");
                task_table.AddColumn("Summary");
                task_table.AddColumn("Predecessors");
                task_table.AddColumn("Successors");
                task_table.AddColumn("External Task");


                // The task table iterates every task of the project, including completed and
                // unflagged ones, not the this_problem_tasks list. The Summary, Predecessors and
                // Successors columns let a reader pick out the flagged rows.
                foreach (BelrovelTaskBase task in reportOutput.ExtractedTasksByProject[key]) {
                    ExcelRowData task_summary_task_row = task_table.AddRow();
                    task_summary_task_row["UID"].CellText = task.StrippedUniqueID();
                    task_summary_task_row["Name"].CellText = task.Name;
                    task_summary_task_row["Milestone"].CellText = task.Milestone ? "Yes" : "No";
                    task_summary_task_row["Summary"].CellText = task.Summary ? "Yes" : "No";
                    task_summary_task_row["Predecessors"].CellText = task.UniqueIDPredecessors;
                    task_summary_task_row["Successors"].CellText = task.UniqueIDSuccessors;
                    task_summary_task_row["External Task"].CellText = task.ExternalTask ? "Yes" : "No";
                }
                // The task table is anchored at (14, 2), below the one-row summary table.
                ExcelHelpers.MakeTable(current_worksheet, 14, 2, task_table);
            }            
        }
        /// <summary>
        /// Counts incomplete tasks whose successor text contains "SF" and reports the count and its
        /// share of incomplete tasks. With createTaskSheet set, it adds a table of all project
        /// tasks showing their successors.
        /// </summary>
        private void DrawBP23SFLinks(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // The base label here is "SF Links". The helper turns it into the sheet's actual name.
            string ws_name = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "SF Links");
            Worksheet current_worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, ws_name);
            current_worksheet.Tab.Color = tabColors[1];
            Microsoft.Office.Interop.Excel.Range summary_worksheet_other_column = current_worksheet.Columns["A", missing]as Microsoft.Office.Interop.Excel.Range;
            summary_worksheet_other_column.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.", current_worksheet, 500, 110);
            string message = "Purpose:" + Environment.NewLine + Environment.NewLine +
            "If an activity has Start-To-Finish links it will be flagged in this check. Typically, most predecessor relationships should be finish-to-start. There are some cases where using another type of relationship is correct, but in many cases non-finish-to-start relationships are used improperly. When they are used improperly, the critical path will not be calculated properly." + Environment.NewLine + Environment.NewLine +
            "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
           "The table simply contains a count of activities with Start-To-Finish links." + Environment.NewLine + Environment.NewLine +
           "For each task that has predecessors and the link type is Start-To-Finish: "+ Environment.NewLine + Environment.NewLine +
           "Investigate whether the relationship type is being used properly." + Environment.NewLine+Environment.NewLine +
           "If it isn't being used properly, correct the relationship type to the one that should be used." + Environment.NewLine+Environment.NewLine +
            "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
            "The task relationship is examined.  Of the four types, Finish-To-Start, Finish-To-Finish, Start-To-Start and Start-To-Finish, if the task link is Start-To-Finish it is flagged by this calculation.";
            DrawSideBar(current_worksheet, message);

           

            List<IBelrovelTask> applicable_tasks = reportOutput.ExtractedTasksByProject[key].Where(p => p.PercentComplete < 100).ToList();
            // The test is a plain substring match on the Successors text, so any task whose
            // successor string contains the characters "SF" anywhere is counted. String.Contains
            // compares ordinally, so a lowercase "sf" does not match. Predecessor text is not
            // examined by this check.
            List<IBelrovelTask> this_problem_tasks = applicable_tasks.Where(p=> !string.IsNullOrEmpty(p.Successors) && p.Successors.Contains("SF")).ToList();

            ExcelTable summary_table = new ExcelTable();
            summary_table.CreateSupportingTaskSheet = createTaskSheet;
            summary_table.AddColumn(" ");
            summary_table.AddColumn("Count");
            summary_table.AddColumn("% of Remaining");
            ExcelRowData summary_summary_table_row = summary_table.AddRow();
            // This is the only row in the summary table, so its count and percentage cover every
            // flagged task.
            summary_summary_table_row[" "].CellText = "Activities with Start-To-Finish Links";
            summary_summary_table_row[" "].AutoFit = true;
            summary_summary_table_row["Count"].CellText = this_problem_tasks.Count().ToString();
            // The percentage uses the same formula as the other checks: 2 flagged tasks out of 50
            // incomplete tasks gives 0.04, shown as 4.00 percent, and no incomplete tasks gives
            // "NA".
            summary_summary_table_row["% of Remaining"].CellText = applicable_tasks.Count() > 0 ? (((double)this_problem_tasks.Count() / applicable_tasks.Count()).ToString("p2")) : ("NA");
            ExcelHelpers.MakeTable(current_worksheet, 10, 2, summary_table);

            if (createTaskSheet) {
                ExcelTable task_table = new ExcelTable();
                task_table.AddColumn("UID");
                // Unlike the other task tables, this one has a WBS column and no Predecessors
                // column, because only successor text drives this check.
                task_table.AddColumn("WBS");
                task_table.AddColumn("Name");
                task_table.AddColumn("Milestone");
                task_table.AddColumn("Summary");
                task_table.AddColumn("Successors");
                task_table.AddColumn("External Task");


                // Every project task gets a row, whatever its percent complete and whether or not
                // it was flagged.
                foreach (BelrovelTaskBase task in reportOutput.ExtractedTasksByProject[key]) {
                    ExcelRowData task_summary_task_row = task_table.AddRow();
                    task_summary_task_row["UID"].CellText = task.StrippedUniqueID();
                    task_summary_task_row["WBS"].CellText = task.WBS;
                    task_summary_task_row["Name"].CellText = task.Name;
                    task_summary_task_row["Milestone"].CellText = task.Milestone ? "Yes" : "No";
                    task_summary_task_row["Summary"].CellText = task.Summary ? "Yes" : "No";
                    task_summary_task_row["Successors"].CellText = task.UniqueIDSuccessors;
                    task_summary_task_row["External Task"].CellText = task.ExternalTask ? "Yes" : "No";
                }
                // The task table is anchored at (14, 2), under the single-row summary.
                ExcelHelpers.MakeTable(current_worksheet, 14, 2, task_table);
            }            
        }
        /// <summary>
        /// Asks ZENVANODanglingActivities which tasks are marked, then sorts the marked tasks into
        /// two rows. One row counts tasks whose start has no driving predecessor, and the other
        /// counts tasks whose finish drives no successor. Both percentages are taken over the
        /// marked tasks.
        /// </summary>
        private void DrawBP22Dangling(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // The base label here is "Dangling Activities". The helper turns it into the sheet's
            // actual name.
            string ws_name = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Dangling Activities");
            Worksheet current_worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, ws_name);
            current_worksheet.Tab.Color = tabColors[1];
            Microsoft.Office.Interop.Excel.Range summary_worksheet_other_column = current_worksheet.Columns["A", missing]as Microsoft.Office.Interop.Excel.Range;
            summary_worksheet_other_column.ColumnWidth = 29;
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.", current_worksheet, 500, 110);
            string message = "Purpose:" + Environment.NewLine + Environment.NewLine +
    "This best practice is to determine if the activities in the schedule are \"open ended\".   If the start of a task has no relationship to another task in the network, it can effectively be started at any time. If there are no activities that succeed the finish of the activity, this is a dangling finish activity." + Environment.NewLine + Environment.NewLine +
    "Dangling activities are typically unintentional and is the result of an error in the network logic.  The implications of a dangling activity might be hard to detect because they will not push the schedule dates even though the duration increases." + Environment.NewLine + Environment.NewLine +
    "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
   "This table asks two simple questions." + Environment.NewLine + Environment.NewLine +

   "• What activities precede the start of this activity?" + Environment.NewLine +
   "• What activities succeed the finish of this activity?" + Environment.NewLine +

   "If the answer to the first question is nothing, the task is counted under the \"Start has no predecessor\" column.  If the answer to the second questions is nothing, the task is counted under the \"Finish has no successor\" column." +
   Environment.NewLine + Environment.NewLine +
    "For each task that is flagged as a dangling task:" + Environment.NewLine + Environment.NewLine +

    "• If no predecessors are Start-to-Start or Finish-to-Start, find the real-world predecessor that affects the start date of the task and link it properly to the task. We recommend using a Finish-to-Start predecessor." + Environment.NewLine +
    "• If no successors are Finish-to-Finish or Finish-to-Start, find the real world successor that would be affected by this task and link it properly to this task. We recommend using a Finish-to-Start successor." + Environment.NewLine + Environment.NewLine +
    "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
    "The first check determines if each activity start date is being driven by at least one predecessor activity.  We examine each activity's predecessors on all tasks containing \"FF\" (Finish-to-Finish).  If any of these activities has only FF predecessor links, then its start date is not driving being driven by any predecessor.  If the list of predecessors contains a start-to-start (SS) link or a finish-to-start link (FS), then it is not an open end." +
    Environment.NewLine + Environment.NewLine +
    "The second check is to see if each activity's finish date is driving at least one other activity.  Examine the successors, on all activities containing \"SS\" or a Start-To-Start relationship.  If any of these activities has only SS successor links, then its finish date is not driving any successor dates.  If the list of successors contains a finish-to-finish (FF) link or a finish-to-start link (FS), then it is not an open end.";
            DrawSideBar(current_worksheet, message);

            ZENVANODanglingActivities notLinkedInDangling = new ZENVANODanglingActivities();
           
            // The dangling-activity rules are applied by ZENVANODanglingActivities rather than here.
            // This method only reads the resulting list of marked UniqueIDs.
            notLinkedInDangling.PerformCalculation(reportOutput.ExtractedTasksByProject[key].ToList(),key.ProjectInformation);
            // GetMarkedTasks returns UniqueIDs as strings. The next check handles both a null list
            // and an empty one, which leave incompleteTasks empty and make both percentages "NA".
            List<string> marked = notLinkedInDangling.GetMarkedTasks();

            // Despite its name, this list applies no percent-complete filter here. It holds every
            // project task whose UniqueID appears in the marked list, in project order.
            List<IBelrovelTask> incompleteTasks = new List<IBelrovelTask>();
            if (marked != null && marked.Count > 0) {
                foreach(var task in reportOutput.ExtractedTasksByProject[key])
                {
                    // List.Contains scans the marked list linearly, so this loop does roughly
                    // (project tasks × marked IDs) comparisons.
                    if(marked.Contains(task.UniqueID))
                        incompleteTasks.Add(task);
                }
            }
            ExcelTable summary_table = new ExcelTable();
            summary_table.CreateSupportingTaskSheet = createTaskSheet;
            summary_table.AddColumn(" ");
            summary_table.AddColumn("Count");
            summary_table.AddColumn("% of Remaining");
            ExcelRowData summary_summary_table_row = summary_table.AddRow();
            summary_summary_table_row[" "].CellText = "Start has no predecessor";
            summary_summary_table_row[" "].AutoFit = true;
            // A marked task falls in this row when no active predecessor drives its start by a
            // finish-to-start or start-to-start link, so one with only FF predecessors counts too.
            TaskDependencyHelper links = new TaskDependencyHelper(reportOutput.ExtractedTasksByProject[key].Where(t => !t.IsNullOrInactive()).ToList(), key.ProjectInformation.DayDuration);
            List<IBelrovelTask> incompleteStartNoPred = incompleteTasks.Where(p => !links.Predecessors.ContainsKey(p.UniqueID) || !links.Predecessors[p.UniqueID].Any(id => links.getTaskRelationship(id, p.UniqueID) == TaskRelationship.FS || links.getTaskRelationship(id, p.UniqueID) == TaskRelationship.SS)).ToList();
            summary_summary_table_row["Count"].CellText = incompleteStartNoPred.Count().ToString();
            // The denominator is the number of marked tasks, not all remaining tasks. For 5 marked
            // tasks with 2 lacking a driving predecessor, the cell shows 40.00 percent.
            summary_summary_table_row["% of Remaining"].CellText = incompleteTasks.Count() > 0 ?((((double)incompleteStartNoPred.Count())/incompleteTasks.Count()).ToString("p2")):("NA");

            // The same row variable is reused for the second summary row. Each AddRow call returns
            // a new row, so the first row's cells are not overwritten.
            summary_summary_table_row = summary_table.AddRow();
            summary_summary_table_row[" "].CellText = "Finish has no successor";

            // The same applies to successors: only a finish-to-finish or finish-to-start link
            // drives another task from this one's finish, so one with only SS successors counts.
            List<IBelrovelTask> incompleteFinishNoSuccesor = incompleteTasks.Where(p => !links.Successors.ContainsKey(p.UniqueID) || !links.Successors[p.UniqueID].Any(id => links.getTaskRelationship(p.UniqueID, id) == TaskRelationship.FF || links.getTaskRelationship(p.UniqueID, id) == TaskRelationship.FS)).ToList();
            summary_summary_table_row["Count"].CellText = incompleteFinishNoSuccesor.Count().ToString();
            // A task with no driving predecessor and no driven successor appears in both rows, so
            // the two counts can add up to more than the number of marked tasks.
            summary_summary_table_row["% of Remaining"].CellText = incompleteTasks.Count() > 0 ? (((double)incompleteFinishNoSuccesor.Count() / incompleteTasks.Count()).ToString("p2")) : ("NA");
           
          
            // The summary table is written only after both rows have been filled in. It anchors at
            // (10, 2) and holds two data rows.
            ExcelHelpers.MakeTable(current_worksheet, 10, 2, summary_table);

            if (createTaskSheet) {
                ExcelTable task_table = new ExcelTable();
                task_table.AddColumn("UID");
                task_table.AddColumn("WBS");
                task_table.AddColumn("Name");
                task_table.AddColumn("Milestone");
                task_table.AddColumn("Summary");
                task_table.AddColumn("Predecessors");
                task_table.AddColumn("Successors");
                task_table.AddColumn("External Task");


                // This table covers every project task, not just the marked ones. The Predecessors
                // and Successors columns let a reader check each flagged row by hand.
                foreach (BelrovelTaskBase task in reportOutput.ExtractedTasksByProject[key]) {
                    ExcelRowData task_summary_task_row = task_table.AddRow();
                    task_summary_task_row["UID"].CellText = task.StrippedUniqueID();
                    task_summary_task_row["WBS"].CellText = task.WBS;
                    task_summary_task_row["Name"].CellText = task.Name;
                    task_summary_task_row["Milestone"].CellText = task.Milestone ? "Yes" : "No";
                    task_summary_task_row["Summary"].CellText = task.Summary ? "Yes" : "No";
                    task_summary_task_row["Predecessors"].CellText = task.UniqueIDPredecessors;
                    task_summary_task_row["Successors"].CellText = task.UniqueIDSuccessors;
                    task_summary_task_row["External Task"].CellText = task.ExternalTask ? "Yes" : "No";
                }
                // The anchor is (15, 2) rather than the (14, 2) used by the other methods, since
                // this summary table holds two data rows instead of one.
                ExcelHelpers.MakeTable(current_worksheet, 15, 2, task_table);
            }            
        }
    }
}
