/*
 * Builds three worksheets in the active report workbook that count one project's tasks by
 * scheduling constraint: a breakdown by constraint type, and active versus not active splits for
 * start-no-earlier-than and finish-no-earlier-than constraints. Each method follows the same path:
 * get a unique sheet name, append a sheet, colour its tab and widen column A, draw the shared
 * header and a sidebar, filter the project's tasks, then write a summary table at row 10. The
 * tasks come from reportOutput.ExtractedTasksByProject indexed by key, and the methods share the
 * class members app, tabColors, missing and createTaskSheet. When createTaskSheet is true, a
 * per-task list is written below the summary on the same sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using SPAInternal.OfficeHelpers;
using SPACommon.Objects;
using SPAInternal;
using SPACommon;

namespace Renderers
{
	public partial class ZENVANOExcelOutput : IOutputRenderer
	{
        /// <summary>
        /// Counts unfinished SNET tasks and splits them into active and not active by comparing
        /// each task's Start with its ConstraintDate; the optional detail list repeats that
        /// comparison row by row.
        /// </summary>
        private void DrawBP27ActiveSNETConstraints(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // The workbook is passed so the returned name can be checked against the sheets
            // already in it, since Excel rejects two sheets with the same name.
            string tabName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Active SNET Constraints");

            Worksheet ws = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, tabName);
            // All three constraint sheets use tabColors[1], so they share one tab colour.
            ws.Tab.Color = tabColors[1];
            Range r = (ws.Columns["A", missing] as Range);
            r.ColumnWidth = 29;
            // The same title, text and 500 by 110 dimensions are passed on all three sheets, so
            // the headers stay identical only if the three calls are edited together.
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.", ws, 500, 110);

            // Pairs of Environment.NewLine leave a blank line between the Purpose, Checks and
            // Guidance, and Formulas sections. The text speaks of a start equal to the SNET date,
            // while the count below uses Start at or before ConstraintDate, so a start earlier
            // than the constraint date is also counted as active.
            string sideBarText = 
                "Purpose:" + Environment.NewLine + Environment.NewLine +
                "Constraints and lags should be used sparingly. There may be legitimate reasons " +
                "for using constraints, but each constraint should be investigated.  Start-no-earlier-than " +
                "constraints might reflect the availability of funding or a weather limitation and may be logical.  "
                + "Be sure documentation is available to justify this constraint." + Environment.NewLine + Environment.NewLine + 
                "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
                "A SNET constraint affects the early start date and does not allow an activity to " +
                "start before its constraint date.  If an activity's " +
                "scheduled start date is the same as the SNET date, then the SNET constraint is more than " +
                "likely preventing the activity from starting early.  This is what is counted as an \"active\" constraint." + Environment.NewLine + Environment.NewLine + 
                "If a SNET constraint is earlier than the activity's start date, then the activity is not affected " +
                "by the constraint date.  This is considered \"not active\"." + Environment.NewLine + Environment.NewLine +
                "If this is a constraint that is not valid, change the " +
                "constraint type to an appropriate constraint, preferably \"As Soon As Possible\" (ASAP)." + Environment.NewLine + Environment.NewLine + 
                "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
                "Non-summary, non-recurring tasks where percent complete is less than 100% are examined.  " +
                "The task constraint type is examined and tasks with a \"Start No Earlier Than\" (SNET) constraint " +
                "are added to the table.  Active SNET constraints are those that have a scheduled start the " +
                "same as the SNET date.";
                
            DrawSideBar(ws, sideBarText);

            // Keeps only tasks below 100 percent complete that are neither summary nor recurring:
            // a task at 99 percent stays and one at 100 is dropped. ToList materialises the result
            // once, so the later filters do not re-run this one.
            List<IBelrovelTask> tasksOfInterest = reportOutput.ExtractedTasksByProject[key].Where<IBelrovelTask>(p => { return p.PercentComplete < 100 && !p.Summary && !p.Recurring; }).ToList();
            // Every unfinished SNET task, active or not; the split into active and not active
            // happens in the two counts below.
            List<IBelrovelTask> snetTasks = tasksOfInterest.Where(p => { return p.ConstraintType == ConstraintType.StartNoEarlierThan; }).ToList();

            // A start on or before the constraint date counts as active. For example, a constraint
            // date of 3 March with a start of 3 March is active, while a start of 5 March counts
            // as not active on the next line. The two predicates are exact complements, so every
            // SNET task is counted once, and the two cells add up to the size of the list.
            int activeSnetConstraintCount = snetTasks.Where(p => { return p.Start <= p.ConstraintDate; }).Count();
            // The comparison uses the full DateTime, time of day included: a start of 3 March
            // 08:00 against a constraint of 3 March 00:00 counts here as not active. A task whose
            // ConstraintDate is DateTime.MinValue also lands here unless its Start is MinValue as
            // well.
            int notActiveSNETConstraintCount = snetTasks.Where(p => { return p.Start > p.ConstraintDate; }).Count();

            // The summary table has a single row. CreateSupportingTaskSheet receives the same flag
            // that gates the detail list further down.
            ExcelTable t = new ExcelTable();
            t.CreateSupportingTaskSheet = createTaskSheet;
            t.AddColumn("Active SNET Constraint");
            t.AddColumn("Not Active");
            ExcelRowData row = t.AddRow();

            row["Active SNET Constraint"].CellText = activeSnetConstraintCount.ToString();
            row["Not Active"].CellText = notActiveSNETConstraintCount.ToString();

            // The summary starts at row 10, column 2, below the header, at the same position on
            // all three sheets.
            ExcelHelpers.MakeTable(ws, 10, 2, t);

            // The detail list covers every task in snetTasks, active or not, and applies the same
            // Start versus ConstraintDate test as the counts, so the number of Yes rows equals the
            // active cell.
            if (createTaskSheet)
            {
                ExcelTable taskTable = new ExcelTable();
                taskTable.AddColumn("UID");
                taskTable.AddColumn("Name");
                taskTable.AddColumn("Constraint Type");
                taskTable.AddColumn("Constraint Date");
                taskTable.AddColumn("Milestone");
                taskTable.AddColumn("Summary");
                taskTable.AddColumn("Active");

                // Each row is cast to BelrovelTaskBase because StrippedUniqueID and the other
                // helpers used below are called on that type; every element of the list must be
                // one.
                foreach (BelrovelTaskBase t2 in snetTasks)
                {
                    ExcelRowData taskRow = taskTable.AddRow();

                    taskRow["UID"].CellText = t2.StrippedUniqueID();
                    taskRow["Name"].CellText = t2.Name;
                    taskRow["Constraint Type"].CellText = t2.ConstraintType.ConstraintTypeToText();
                    // A ConstraintDate of DateTime.MinValue is shown as NA. Any other date is
                    // written with ToShortDateString, which follows the current culture's short
                    // date pattern.
                    taskRow["Constraint Date"].CellText = t2.ConstraintDate == DateTime.MinValue ? "NA" : t2.ConstraintDate.ToShortDateString();
                    taskRow["Milestone"].CellText = t2.Milestone ? "Yes" : "No";
                    // This column always reads No on this sheet, because tasksOfInterest has
                    // already dropped summary tasks.
                    taskRow["Summary"].CellText = t2.Summary ? "Yes" : "No";
                    taskRow["Active"].CellText = t2.Start <= t2.ConstraintDate ? "Yes" : "No";
                }

                // Row 14 places the list below the one-row summary that starts at row 10.
                ExcelHelpers.MakeTable(ws, 14, 2, taskTable);
            }
        }

        /// <summary>
        /// Builds the same layout as the SNET sheet, but selects tasks whose ConstraintType is
        /// FinishNoEarlierThan and classifies them by Finish instead of Start.
        /// </summary>
        private void DrawBP28ActiveFNETConstraints(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            string tabName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Active FNET Constraints");

            Worksheet ws = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, tabName);
            ws.Tab.Color = tabColors[1];
            Range r = (ws.Columns["A", missing] as Range);
            r.ColumnWidth = 29;

            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work an" +
                "d measuring progress.", ws, 500, 110);

            // Uses the same section layout as the SNET sidebar. The Formulas section names the
            // FNET constraint that the filter below selects.
            string sideBarText =
            "Purpose:" + Environment.NewLine + Environment.NewLine +
            "Constraints and lags should be used sparingly. There may be legitimate reasons " +
            "for using constraints, but each constraint should be investigated.  " +
            "Finish-no-later-than constraints are usually artificial and reflect some policy rather " +
            "than a program reality. If the program does not meet these dates, imposing this kind " +
            "of constraint in a computer model of the program schedule might make the schedule look " +
            "good in the computer while the program is in trouble in the field." + Environment.NewLine + Environment.NewLine +
            "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
            "A FNET constraint affects the early finish date and does not allow an activity to " +
            "finish before its constraint date.  If an activity's " +
            "scheduled finish date is the same as the FNET date, then the FNET constraint is more than " +
            "likely preventing the activity from finishing early.  This is what is counted as an " +
            "\"active\" constraint. " + Environment.NewLine + Environment.NewLine +
            "If a FNET constraint is earlier than the activity's finish date, then the activity is not affected " +
            "by the constraint date.  This is considered \"not active\"." + Environment.NewLine + Environment.NewLine +
            "If this is a constraint that is not valid, change the " +
            "constraint type to an appropriate constraint, preferably \"As Soon As Possible\" (ASAP)." + Environment.NewLine + Environment.NewLine +
            "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
            "Non-summary, non-recurring tasks where percent complete is less than 100% are examined.  " +
            "The task constraint type is examined and tasks with a \"Finish No Earlier Than\" (FNET) constraint " +
            "are added to the table.  Active FNET constraints are those that have a scheduled finish the " +
            "same as the FNET date.";
            
            DrawSideBar(ws, sideBarText);

            // Uses the same filter as the other two sheets, so all three examine one set of tasks
            // before splitting it by constraint type.
            List<IBelrovelTask> tasksOfInterest = reportOutput.ExtractedTasksByProject[key].Where<IBelrovelTask>(p => { return p.PercentComplete < 100 && !p.Summary && !p.Recurring; }).ToList();
            // As on the SNET sheet, every unfinished task of this constraint type, whichever way
            // it is classified below.
            List<IBelrovelTask> fnetTasks = tasksOfInterest.Where(p => { return p.ConstraintType == ConstraintType.FinishNoEarlierThan; }).ToList();

            // A finish at or before the constraint date counts as active: a constraint of 10 June
            // with a finish of 10 June is active, and a finish of 12 June is not. The two
            // predicates are complements, so the two cells add up to fnetTasks.Count.
            int activeFnetConstraintCount = fnetTasks.Where(p => { return p.Finish <= p.ConstraintDate; }).Count();
            // As on the SNET sheet, time of day takes part in the comparison, and a MinValue
            // constraint date falls in this count unless Finish is also MinValue.
            int notActiveFNETConstraintCount = fnetTasks.Where(p => { return p.Finish > p.ConstraintDate; }).Count();

            ExcelTable t = new ExcelTable();
            t.CreateSupportingTaskSheet = createTaskSheet;
            t.AddColumn("Active FNET Constraint");
            t.AddColumn("Not Active");
            ExcelRowData row = t.AddRow();

            row["Active FNET Constraint"].CellText = activeFnetConstraintCount.ToString();
            row["Not Active"].CellText = notActiveFNETConstraintCount.ToString();

            // Written at row 10, column 2, like the other summaries, so the detail list at row 14
            // does not overlap it.
            ExcelHelpers.MakeTable(ws, 10, 2, t);

            if (createTaskSheet)
            {
                ExcelTable taskTable = new ExcelTable();
                taskTable.AddColumn("UID");
                taskTable.AddColumn("Name");
                taskTable.AddColumn("Constraint Type");
                taskTable.AddColumn("Constraint Date");
                taskTable.AddColumn("Milestone");
                taskTable.AddColumn("Summary");
                taskTable.AddColumn("Active");

                // The foreach casts each element to BelrovelTaskBase, which throws
                // InvalidCastException if the list holds any other IBelrovelTask implementation.
                foreach (BelrovelTaskBase t2 in fnetTasks)
                {
                    ExcelRowData taskRow = taskTable.AddRow();

                    taskRow["UID"].CellText = t2.StrippedUniqueID();
                    taskRow["Name"].CellText = t2.Name;
                    taskRow["Constraint Type"].CellText = t2.ConstraintType.ConstraintTypeToText();
                    taskRow["Constraint Date"].CellText = t2.ConstraintDate == DateTime.MinValue ? "NA" : t2.ConstraintDate.ToShortDateString();
                    taskRow["Milestone"].CellText = t2.Milestone ? "Yes" : "No";
                    taskRow["Summary"].CellText = t2.Summary ? "Yes" : "No";
                    // Uses the same test as the active count, so the number of Yes rows matches
                    // that cell, and the Summary column above always reads No.
                    taskRow["Active"].CellText = t2.Finish <= t2.ConstraintDate ? "Yes" : "No";
                }

                // Row 14 is the same position the SNET sheet uses for its list.
                ExcelHelpers.MakeTable(ws, 14, 2, taskTable);
            }
        }

		/// <summary>
		/// Builds a table that counts unfinished tasks for five constraint types, splits each type
		/// into milestone and detail tasks, and ends with a Total row.
		/// </summary>
		private void DrawBP26Constraints(ReportOutput reportOutput, ExtractedTaskInformation key)
		{
			// The base name Constraints is made unique against the workbook's existing sheet
			// names, in the same way as on the other two sheets.
			string tabName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Constraints");

            Worksheet ws = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, tabName);
            ws.Tab.Color = tabColors[1];
			Range r = (ws.Columns["A", missing] as Range);
			r.ColumnWidth = 29;

            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work an" +
			    "d measuring progress.", ws, 500, 110);

            string sideBarText =
            "Purpose:" + Environment.NewLine + Environment.NewLine +
            "Constraints and lags should be used sparingly. There may be legitimate reasons " +
            "for using constraints, but each constraint should be investigated.  Constraints " +
            "should be minimized, because they impose a movement restriction on tasks and can " +
            "cause false dates in a schedule." + Environment.NewLine + Environment.NewLine + 
            "Checks and Guidance:" + Environment.NewLine + Environment.NewLine + 
            "The table lists the tasks for each constraint type separated by milestone and " +
            "detail tasks.  " + Environment.NewLine + Environment.NewLine + 
            "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
            "Non-summary, non-recurring tasks where percent complete is less than 100% are examined.  " +
            "The task constraint type is examined and categorized as \"As Soon As Possible\", " +
            "(ASAP), \"Start No Earlier Than\" (SNET), \"Finish No Later Than\" (FNLT), " +
            "\"As Late As Possible\" (ALAP), \"Must Finish On\" (MFO).";
                
			DrawSideBar(ws, sideBarText);

			// The counts in the table below use this filtered list, but the detail list at the end
			// of the method does not.
			List<IBelrovelTask> tasksOfInterest = reportOutput.ExtractedTasksByProject[key].Where<IBelrovelTask>(p => { return p.PercentComplete < 100 && !p.Summary && !p.Recurring; }).ToList();


            // Each cell filters tasksOfInterest again. In every constraint row, the Milestone and
            // Detail predicates are complements, so they add up to Total: for example, 3 ASAP
            // milestones and 7 ASAP detail tasks give 3, 7 and 10.
            ExcelTable t = new ExcelTable();
            t.CreateSupportingTaskSheet = createTaskSheet;
            t.AddColumn("Constraint Type");
            t.AddColumn("Milestone");
            t.AddColumn("Detail");
            t.AddColumn("Total");
            ExcelRowData row = t.AddRow();

            row["Constraint Type"].CellText = "As Soon As Possible";
            row["Milestone"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.ASAP && p.Milestone; }).Count().ToString();
            row["Detail"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.ASAP && !p.Milestone; }).Count().ToString();
            row["Total"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.ASAP; }).Count().ToString();

            row = t.AddRow();
            row["Constraint Type"].CellText = "Start No Earlier Than";
            row["Milestone"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.StartNoEarlierThan && p.Milestone; }).Count().ToString();
            row["Detail"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.StartNoEarlierThan && !p.Milestone; }).Count().ToString();
            row["Total"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.StartNoEarlierThan; }).Count().ToString();

            row = t.AddRow();
            row["Constraint Type"].CellText = "Finish No Later Than";
            row["Milestone"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.FinishNoLaterThan && p.Milestone; }).Count().ToString();
            row["Detail"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.FinishNoLaterThan && !p.Milestone; }).Count().ToString();
            row["Total"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.FinishNoLaterThan; }).Count().ToString();

            row = t.AddRow();
            row["Constraint Type"].CellText = "As Late As Possible";
            row["Milestone"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.ALAP && p.Milestone; }).Count().ToString();
            row["Detail"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.ALAP && !p.Milestone; }).Count().ToString();
            row["Total"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.ALAP; }).Count().ToString();

            row = t.AddRow();
            row["Constraint Type"].CellText = "Must Finish On";
            row["Milestone"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.MustFinishOn && p.Milestone; }).Count().ToString();
            row["Detail"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.MustFinishOn && !p.Milestone; }).Count().ToString();
            row["Total"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.ConstraintType == ConstraintType.MustFinishOn; }).Count().ToString();

            // The Total row counts tasksOfInterest whatever its constraint type. Tasks with a type
            // outside the five rows above are therefore included here, and each Total cell can
            // exceed the sum of the rows above it.
            row = t.AddRow();
            row["Constraint Type"].CellText = "Total";
            row["Milestone"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return p.Milestone; }).Count().ToString();
            row["Detail"].CellText = tasksOfInterest.Where<IBelrovelTask>(p => { return !p.Milestone; }).Count().ToString();
            row["Total"].CellText = tasksOfInterest.Count().ToString();

			ExcelHelpers.MakeTable(ws, 10, 2, t);

            // This detail list has no Active column, because this sheet makes no date test.
            if (createTaskSheet)
            {
                ExcelTable taskSheetTable = new ExcelTable();
                taskSheetTable.AddColumn("UID");
                taskSheetTable.AddColumn("Name");
                taskSheetTable.AddColumn("Constraint Type");
                taskSheetTable.AddColumn("Constraint Date");
                taskSheetTable.AddColumn("Milestone");
                taskSheetTable.AddColumn("Summary");

                // Iterates the whole extracted list rather than tasksOfInterest, so completed,
                // summary and recurring tasks appear here even though the counts leave them out,
                // and Summary can read Yes. As on the other sheets, the foreach cast requires
                // every element to be a BelrovelTaskBase.
                foreach (BelrovelTaskBase tsk in reportOutput.ExtractedTasksByProject[key])
                {
                    ExcelRowData taskRow = taskSheetTable.AddRow();
                    taskRow["UID"].CellText = tsk.StrippedUniqueID();
                    taskRow["Name"].CellText = tsk.Name;
                    taskRow["Constraint Type"].CellText = tsk.ConstraintType.ConstraintTypeToText();
                    taskRow["Constraint Date"].CellText = tsk.ConstraintDate == DateTime.MinValue ? "NA" : tsk.ConstraintDate.ToShortDateString();
                    taskRow["Milestone"].CellText = tsk.Milestone ? "Yes" : "No";
                    taskRow["Summary"].CellText = tsk.Summary ? "Yes" : "No";
                }

                // Row 19 starts the list below the six-row summary that begins at row 10, where
                // the single-row summaries on the other sheets use row 14.
                ExcelHelpers.MakeTable(ws, 19, 2, taskSheetTable);
            }
		}

	}
}
