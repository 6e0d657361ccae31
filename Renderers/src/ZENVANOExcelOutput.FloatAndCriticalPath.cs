/*
 * Adds three best-practice worksheets to the active workbook: a fixed schedule risk text page, a
 * total float page and a critical path page. Every method gets a sheet name from
 * ReportUtils.GetUniqueTaskSheetName, adds the sheet through ExcelHelpers.AddWorksheetToEnd and
 * colours its tab from the shared tabColors array. The float and critical path pages also write a
 * header and sidebar through DrawBestPracticesHeader and DrawSideBar, then place tables with
 * ExcelHelpers.MakeTable. The float page computes slack values from the project's own extracted
 * tasks. The critical path page instead reads scores that criteria already stored in
 * reportOutput.OutputItems, looked up with the same project key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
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
        /// Builds the risk assessment page, which uses no project data: one formatted text box
        /// holds a fixed explanation, and only its opening heading is set in bold at size 12.
        /// </summary>
        private void DrawBP8()
        {
            var name = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Risk Assessment");
            var worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, name);
            // tabColors is shared with the other Draw methods; this page reads index 7 and the
            // float and critical path pages read 6 and 5, so the array needs at least eight
            // entries.
            worksheet.Tab.Color = tabColors[7];
                
            // Position and size are fixed in points (left 159, top 4, width 500, height 500) and
            // do not change with the length of the text assigned below.
            var shape = worksheet.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 159, 4, 500, 500);
            shape.Fill.Visible = MsoTriState.msoTrue;
            shape.Fill.ForeColor.SchemeColor = 65;
            // Transparency 0 makes the fill fully opaque, so the cell grid does not show through
            // the text box.
            shape.Fill.Transparency = 0;
            // Border settings are applied one by one and the border is then made visible; the
            // scheme colour indexes here and above are kept as given.
            shape.Line.Weight = 1.5f;
            shape.Line.DashStyle = MsoLineDashStyle.msoLineSolid;
            shape.Line.Style = MsoLineStyle.msoLineSingle;
            shape.Line.Visible = MsoTriState.msoTrue;
            shape.Line.ForeColor.SchemeColor = 44;
            // The shadow is turned on and 3-D effects are turned off, so only a flat box with a
            // drop shadow is drawn.
            shape.Shadow.Visible = MsoTriState.msoTrue;
            shape.ThreeD.Visible = MsoTriState.msoFalse;

            // Passing Type.Missing for both start and length selects the whole text of the frame,
            // so the assignment below replaces everything in the box.
            var characters = shape.TextFrame.Characters(Type.Missing, Type.Missing);
            // The text is one literal joined with Environment.NewLine breaks; its opening heading
            // must stay identical to resultString below, or the bold formatting will not land on
            // the heading.
            string contents = @"Schedule Risk Assessment " + Environment.NewLine + Environment.NewLine +
                 @"Performing this analysis is beyond the scope of Belrovel Project Analyzer." +
                 @"  If further analysis is required, here is an overview of schedule risk analysis and some practical considerations from " +
                 @"the ZENVANO Cost Estimating and Assessment Guide." + Environment.NewLine + Environment.NewLine +
                 @"A schedule risk analysis uses statistical techniques to predict a level of confidence " +
                 @"in meeting a program's completion date. This analysis focuses on critical path activities and on near-critical and other " +
                 @"activities, since any activity may potentially affect the program's completion date. Like a cost estimate risk and uncertainty analysis, a schedule risk " +
                 @"analysis requires the collection of program risk data such as" + Environment.NewLine + Environment.NewLine +
                 @"• risks that may jeopardize schedule success, usually found in the risk register prepared before the risk analysis is conducted;" + Environment.NewLine +
                 @"• probability distributions, usually specified by a point estimate of activity durations;" + Environment.NewLine +
                 @"• probability of a risk register risk's occurring and its probability distribution of impact if it were to occur;" + Environment.NewLine +
                 @"• probability that a branch of activities might occur (for example, a test failure could lead to several recovery tasks); and" + Environment.NewLine + Environment.NewLine +
                 @"• correlations between activity durations." + Environment.NewLine + Environment.NewLine +
                 @"Schedule risk analysis relies on Monte Carlo simulation to randomly vary the following:" + Environment.NewLine + Environment.NewLine +
                 @"• activity durations according to their probability distributions or" + Environment.NewLine +
                 @"• risks according to their probability of occurring and the distribution of their impact on affected activity if they were to occur and" + Environment.NewLine +
                 @"• existence of a risk's or a probabilistic branch's occurring." + Environment.NewLine +
                 @"The objective of the simulation is to develop a probability distribution of possible completion dates that reflect the program and its quantified risks. " +
                 @"From the cumulative probability distribution, the organization can match a date to its degree of risk tolerance. For instance, an organization might " +
                 @"want to adopt a program completion date that provides a 70 percent probability that it will finish on or before that date, leaving a 30 percent probability " +
                 @"that it will overrun, given the schedule and the risks. The organization can thus adopt a plan consistent with its desired level of confidence in the overall " +
                 @"integrated schedule. This analysis can give valuable insight into what-if drills and quantify the impact of program changes." + Environment.NewLine + Environment.NewLine +
                 @"In developing a schedule risk analysis, probability distributions for each activity's duration have to be established. Further, risk in all activities must be " +
                 @"evaluated and included in the analysis. Some people focus only on the critical path, but because we cannot know the durations of the activities with certainty, " +
                 @"we cannot know the true critical path. Consequently, it would be a mistake to focus only on the deterministic critical path when some off-critical path activity might " +
                 @"become critical if a risk were to occur. Typically, three-point estimates—that is, best, most likely and worst case estimates—are used to develop the probability " +
                 @"distributions for the duration of workflow activities. After the distributions are developed, the Monte Carlo simulation is run and the resulting cumulative distribution " +
                 @"curve, the S curve, displays the probability associated with the range of program completion dates.";
            
            string header;
            const string resultString = @"Schedule Risk Assessment ";
            // header and contents hold the same string; IndexOf is zero-based, and because the
            // heading opens the text, startIndex is 0 here.
            var startIndex = (header = contents).IndexOf(resultString);
            // The text must be assigned before formatting, because the character range taken next
            // refers to text already in the frame.
            characters.Text = header;

            // Excel character positions are one-based, hence the +1: with startIndex 0 the range
            // starts at character 1 and spans the 25 characters of the heading, trailing space
            // included.
            characters = shape.TextFrame.Characters(startIndex + 1, resultString.Length);
            // Font changes made through this range affect only the heading characters, not the
            // rest of the box.
            Font font = characters.Font;
            font.Bold = true;
            font.Size = 12;
        }
        
        /// <summary>
        /// Builds the total float page for one project: it filters the project's tasks, turns each
        /// task's slack into days, then writes a count table, a percentile table, a threshold table
        /// and, when createTaskSheet is set, a per-task grid.
        /// </summary>
        private void DrawBP7Float(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            var name = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Total Float");
            var worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, name);

            // Tab colour index 6 sits between the risk page (7) and the critical path page (5).
            worksheet.Tab.Color = tabColors[6];
            // Column A is widened to 29 before any content is written.
            var r = worksheet.Columns["A", missing] as Microsoft.Office.Interop.Excel.Range;
            r.ColumnWidth = 29;

            DrawBestPracticesHeader("Best Practice 7 - Identifying Reasonable Float between Activities",
                "The schedule should identify the float (or slack)—the amount of time by which a predecessor activity can " +
                "slip before the delay affects the major milestone(s)—so that a schedule’s flexibility can be determined. As a " +
                "general rule, activities along the critical path have the least amount of float. Total float indicates how much " +
                "flexibility there is in the schedule to the major milestone(s). Large total float on an activity or path indicates " +
                "that the activity or path could be delayed by the amount of the float without jeopardizing the finish date.", worksheet);

            // The sidebar describes what the code below does, with thresholds 0 and 100 and the
            // non-summary, incomplete filter, so changes to either should be mirrored in this
            // text.
            var sidebar = "Purpose:" + Environment.NewLine + Environment.NewLine + 
                "To determine if the total float values calculated by the scheduling software are reasonable and accurately reflect true schedule flexibility." + Environment.NewLine + Environment.NewLine +

                "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +

                "Two thresholds are examined, 0 and 100.  The table breaks out tasks with float greater than 0 and 100 and tasks" +
                " with float less than or equal to 0 and 100.  These values attempt to isolate tasks with excessive positive and" +
                " negative float for further examination.  Negative slack indicates that there is not enough time scheduled for " +
                "the task and is usually caused by constraint dates." + Environment.NewLine + Environment.NewLine +

                "To address tasks with excessive float, you can move tasks where certain phases of the schedule have no slack and other " +
                "phases have too much." + Environment.NewLine + Environment.NewLine +

                "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine + 
                "Only non-summary and incomplete tasks (percent complete < 100%) are analyzed.  The total float value is pulled from the task and put into the table.";
            DrawSideBar(worksheet, sidebar);

            // Only tasks that are not summaries and are below 100 percent complete are kept; this
            // one list feeds every table and the grid, so all counts on the page share one
            // population.
            var filteredTasks = reportOutput.ExtractedTasksByProject[key].Where(p => !p.Summary && p.PercentComplete < 100).ToList();

            var table = new ExcelTable();
            var taskColumnOne = table.AddColumn(" ");
            var taskColumnTwo = table.AddColumn("  ");

            var row = table.AddRow();
            row[taskColumnOne].CellText = "Total Remaining Detail";
            // The first table holds a single row with the size of the filtered list, the total
            // that the threshold counts below split up.
            row[taskColumnTwo].CellText = filteredTasks.Count().ToString();

            // The count, percentile and threshold tables are placed side by side at positions (10,
            // 2), (10, 6) and (10, 10), four columns apart; the first two have two columns and the
            // threshold table three.
            ExcelHelpers.MakeTable(worksheet, 10, 2, table);
            
            ///Percentile
            var percentileTable = new ExcelTable();
            ExcelColumnInformation percentileColumn = percentileTable.AddColumn(" ");
            ExcelColumnInformation valueColumn = percentileTable.AddColumn("Percentiles");
            
            // A single CriteriaUtils instance serves both the slack list and the grid rows, so
            // both use the same conversion.
            var utils = new CriteriaUtils();
            
            var slackInDays = new List<double>();
            // SlackValueIn converts each task's total slack to days using the project's
            // DayDuration, so a different day length changes every number on this page; the list
            // holds one value per filtered task, in list order, duplicates included.
            filteredTasks.ForEach(p => slackInDays.Add(utils.SlackValueIn(DurationUnits.Days, p, key.ProjectInformation.DayDuration)));

            row = percentileTable.AddRow();
            row[percentileColumn].CellText = "75%";
            // The fraction passed to the Percentile extension selects the percentile shown in the
            // label; the array is rebuilt for each row, and an empty list is left to that
            // extension, unlike the average row, which checks for it.
            row[valueColumn].CellText = slackInDays.ToArray().Percentile(0.75).ToString();

            row = percentileTable.AddRow();
            row[percentileColumn].CellText = "50%";
            row[valueColumn].CellText = slackInDays.ToArray().Percentile(.50).ToString();

            row = percentileTable.AddRow();
            row[percentileColumn].CellText = "25%";
            row[valueColumn].CellText = slackInDays.ToArray().Percentile(.25).ToString();

            row = percentileTable.AddRow();
            row[percentileColumn].CellText = "Avg";
            // Average throws on an empty sequence, so an empty list writes N/A; otherwise the mean
            // is rounded to two decimals, for example slack values 1, 2 and 4 give 2.33.
            row[valueColumn].CellText = slackInDays.Count == 0 ? "N/A" : slackInDays.Average().ToString("f2");

            ExcelHelpers.MakeTable(worksheet, 10, 6, percentileTable);
            
            //Greater Than
            var alTable = new ExcelTable();
            var alTaskColumnOne = alTable.AddColumn(" ");
            var alTaskColumnTwo = alTable.AddColumn("  ");
            var alTaskColumnThree = alTable.AddColumn("   ");

            // The first row labels the two count columns with their thresholds, 100 then 0, so the
            // counts below must stay in that column order.
            row = alTable.AddRow();
            row[alTaskColumnOne].CellText = "Threshold";
            row[alTaskColumnTwo].CellText = "100";
            row[alTaskColumnThree].CellText = "0";

            row = alTable.AddRow();
            row[alTaskColumnOne].CellText = "Less Than or Equal To";
            // AutoFit on this label lets the longest label of the table set the width of its
            // column.
            row[alTaskColumnOne].AutoFit = true;
            // Each column splits the same list at one threshold into a less-or-equal count and a
            // greater count, so the two counts in a column always add up to the filtered total.
            // With slack days -5, 0, 20 and 150, the 100 column shows 3 and 1, and the 0 column
            // shows 2 and 2.
            row[alTaskColumnTwo].CellText = slackInDays.Where(p => p <= 100).Count().ToString();
            row[alTaskColumnThree].CellText = slackInDays.Where(p => p <= 0).Count().ToString();

            row = alTable.AddRow();
            row[alTaskColumnOne].CellText = "Greater Than";
            row[alTaskColumnTwo].CellText = slackInDays.Where(p => p > 100).Count().ToString();
            row[alTaskColumnThree].CellText = slackInDays.Where(p => p > 0).Count().ToString();

            ExcelHelpers.MakeTable(worksheet, 10, 10, alTable);
            
            // createTaskSheet is a class field; when it is false the page ends with the three
            // summary tables and no per-task grid.
            if (createTaskSheet)
            {
                var gridTable = new ExcelTable();
                // The header texts are also the keys used to address each row's cells below, so
                // renaming a column here means renaming it in the row assignments too.
                gridTable.AddColumn("UID");            
                gridTable.AddColumn("Task Name");
                gridTable.AddColumn("Summary");
                gridTable.AddColumn("Total Slack");
                gridTable.AddColumn("Start");
                
                // The loop walks the same filtered list, so grid rows match the counts and
                // percentiles above one for one.
                foreach (BelrovelTaskBase task in filteredTasks)
                {
                    var taskRow = gridTable.AddRow();
                    // The task is cast to IBelrovelTask to reach StrippedUniqueID for the UID
                    // column.
                    taskRow["UID"].CellText = (task as IBelrovelTask).StrippedUniqueID();
                    taskRow["Task Name"].CellText = task.Name;
                    // Summary tasks were filtered out above, so this column reads No on every row.
                    taskRow["Summary"].CellText = task.Summary ? "Yes" : "No";
                    // Slack is recomputed with the same call and day length used for the
                    // percentile list, so grid values agree with the summary tables.
                    taskRow["Total Slack"].CellText = utils.SlackValueIn(DurationUnits.Days, task, key.ProjectInformation.DayDuration).ToString();
                    // ToShortDateString formats with the current culture, so the date layout
                    // follows the machine running the report.
                    taskRow["Start"].CellText = task.Start.ToShortDateString();
                }

                // The grid begins at row 17 so it sits below the summary tables on row 10; adding
                // rows to those tables may require moving this start row down.
                ExcelHelpers.MakeTable(worksheet, 17, 2, gridTable);
            }
        }
        
        /// <summary>
        /// Builds the critical path page: it does not examine tasks itself but looks up eight
        /// criteria results already stored in reportOutput.OutputItems and shows each one's match
        /// count and its share of the incomplete tasks.
        /// </summary>
        private void DrawBP6CriticalPath(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            //New sheet
            var name = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Critical Path");
            var worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, name);

            // Tab colour index 5 is the lowest of the three pages in this class.
            worksheet.Tab.Color = tabColors[5];
            // Column A gets the same width of 29 as the float page.
            var r = worksheet.Columns["A", missing] as Microsoft.Office.Interop.Excel.Range;
            r.ColumnWidth = 29;

            DrawBestPracticesHeader("Best Practice 6 - Critical Path",
                "Scheduling software should be used to identify the critical path, which represents the chain " +
                "of dependent activities with the longest total duration. Identifying a project’s critical path " +
                "is necessary to examine the effects of any activity slipping along this path. Potential problems " +
                "along or near the critical path should also be identified and reflected in scheduling the duration" +
                " of high-risk activities.", worksheet);


            // The sidebar names the eight table rows below and groups them by the three questions,
            // so row labels and this text should change together.
            var sidebar =
                "Purpose:" + Environment.NewLine + Environment.NewLine +
                "The checks above are to help identify possible concerns that might undermine the critical path." +
                Environment.NewLine + Environment.NewLine +

                "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +

                "The checks aim to answer the following questions." + Environment.NewLine + Environment.NewLine +

                "1. Are any activities in the schedule missing logic or constrained without justification?" + Environment.NewLine +
                "2. Is the critical path driven by other unusually long duration activities?" + Environment.NewLine +
                "3. Is the critical path driven in any way by lags or leads?" + Environment.NewLine + Environment.NewLine +
                
                "Addressing Question One" + Environment.NewLine + Environment.NewLine +

                "Critical Tasks with Constraints, Critical Tasks with Missing Predecessors and Critical Tasks with Missing Successors all help to answer question one.  When a task is missing a successor, predecessor or both, it isn't part of the schedule network. Its start date is either entered manually or assigned to the start date of a project. There are potential problems with both cases.  This is particularly crucial when the task lies on the critical path." + Environment.NewLine +
                Environment.NewLine +
                
                "Constraints can affect the early start or finish date and does not allow an activity to start or finish before its constraint date.  A task along the critical path with these constraints can distort the critical path." + Environment.NewLine +
                Environment.NewLine + 

                "For each critical task that is missing a predecessor or successor:" + Environment.NewLine + Environment.NewLine +
                "• Investigate why the task's start and finish date is set to its present value. " + Environment.NewLine +
                "• Identify whether there are actually tasks that it depends on and link them to the task by setting the task's predecessors." +
                Environment.NewLine + Environment.NewLine +
                
                "For each critical task with a hard constraint:" + Environment.NewLine + Environment.NewLine +
                "• Investigate why the constraint currently in place." + Environment.NewLine +
                "• Identify whether a soft constraint could be used." + Environment.NewLine + Environment.NewLine +
                
                "Addressing Question Two" + Environment.NewLine + Environment.NewLine +
                "Critical Tasks with Duration > 66d is used to determine if tasks along the critical path have a duration that is" +
                " greater than three working months.  For any task this duration is considered too long, but tasks along the critical" +
                " path should get priority." + Environment.NewLine + Environment.NewLine +

                "To address critical tasks with too great of duration and the task is underway, consider splitting the task." +
                "  Splitting the task involves interrupting the work and moving a portion of the task later in the schedule.  If the " +
                "task has not yet started, it can be divided into as many subtasks as necessary to get within the acceptable duration" +
                " guidelines." + Environment.NewLine + Environment.NewLine +
                
                "Addressing Question Three" + Environment.NewLine + Environment.NewLine +

                "Critical Tasks with Predecessors containing Lags, Critical Tasks with Successors containing Lags, Critical Tasks w" +
                "ith Predecessors containing Leads and Critical Tasks with Successors containing Leads work together to answer questi" +
                "on three." + Environment.NewLine + Environment.NewLine +

                "To reduce activities with leads and lags, examine the relationship between successors and predecessors to determine " +
                "if leads or lags can be lessened.  Lag is usually the result of overlapping personnel requirements and there is a need to build in a delay to assure that the succeeding activity is properly manned and properly staffed.  Resource reallocation may be considered to lessen these delays.";

            DrawSideBar(worksheet, sidebar);

            // Each lookup finds the output item whose criteria ID equals a fixed string and reads
            // its score for this project key; FirstOrDefault yields null when no item has that ID,
            // and only the first is used if several do. The comparison is exact and
            // case-sensitive.
            var predecessorsMissing = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{5AB496E3-343E-4E97-BBD3-28A723A5629C}").Select(p => p.Score[key]).FirstOrDefault();
            var successorsMissing = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{F411368F-99CA-4234-AE9A-1BAC1203C4BD}").Select(p => p.Score[key]).FirstOrDefault();
            var constrained = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{2A1A5814-E0CE-4470-B5B6-4B331E509EA3}").Select(p => p.Score[key]).FirstOrDefault();
            var longDuration = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{22D2E591-8ED9-45A0-9A0B-DB05685B0348}").Select(p => p.Score[key]).FirstOrDefault();
            var predecessorsLag = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{D8A8BC05-3DE0-4FBE-B2BB-ADFF00F776CD}").Select(p => p.Score[key]).FirstOrDefault();
            var successorsLag = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{2DAF0C8E-33E4-4627-AE33-A4617765ADB5}").Select(p => p.Score[key]).FirstOrDefault();
            var predecessorsLead = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{B0630A93-A63F-42CD-9CED-0F99E16EAB76}").Select(p => p.Score[key]).FirstOrDefault();
            var successorsLead = reportOutput.OutputItems.Where(p => p.Criteria.CriteriaId == "{62B210A8-C28D-499D-B359-3A1FDEE73BDB}").Select(p => p.Score[key]).FirstOrDefault();

            //If one of the criteria are null, fail
            if (predecessorsMissing == null || successorsMissing == null || constrained == null || longDuration == null || predecessorsLag == null
                 || successorsLag == null || predecessorsLead == null || successorsLead == null)
            {
                // A single missing result writes one message at (10, 2), where the table would
                // start, and returns, so the page never shows a partial table.
                ExcelHelpers.SetCellText(worksheet, 10, 2, "Missing one or more criteria required for this metric.");
                return;
            }

            // The denominator counts every task below 100 percent complete, summary tasks
            // included, unlike the float page, which also drops summaries.
            var tasks = reportOutput.ExtractedTasksByProject[key].Where(p => p.PercentComplete < 100).ToList();
            // Since totalEssential is a double, each Matched / totalEssential below is a
            // floating-point division.
            var totalEssential = (double)tasks.Count();

            var table = new ExcelTable();
            var taskColumnOne = table.AddColumn(" ");
            // The label column fits its width to the long row labels.
            taskColumnOne.ColumnCellInfo.AutoFit = true;
            var taskColumnTwo = table.AddColumn("#");
            var taskColumnThree = table.AddColumn("%");

            var row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Constraints";
            row[taskColumnTwo].CellText = constrained.Matched.ToString();
            // The p format multiplies by 100 and shows two decimals by default: 3 matched out of
            // 40 incomplete tasks gives 0.075, written as 7.50% under a US culture. Zero
            // incomplete tasks writes N/A instead of a division by zero.
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (constrained.Matched / totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Missing Predecessors";
            row[taskColumnTwo].CellText = predecessorsMissing.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (predecessorsMissing.Matched/totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Missing Successors";
            row[taskColumnTwo].CellText = successorsMissing.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (successorsMissing.Matched / totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Duration > 66d";
            row[taskColumnTwo].CellText = longDuration.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (longDuration.Matched / totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Predecessors containing Lags";
            row[taskColumnTwo].CellText = predecessorsLag.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (predecessorsLag.Matched / totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Successors containing Lags";
            row[taskColumnTwo].CellText = successorsLag.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (successorsLag.Matched / totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Predecessors containing Leads";
            // This row's label is the longest in the table, and its cell also gets AutoFit.
            row[taskColumnOne].AutoFit = true;
            row[taskColumnTwo].CellText = predecessorsLead.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (predecessorsLead.Matched / totalEssential).ToString("p");

            row = table.AddRow();
            row[taskColumnOne].CellText = "Critical Tasks with Successors containing Leads";
            row[taskColumnTwo].CellText = successorsLead.Matched.ToString();
            row[taskColumnThree].CellText = totalEssential == 0 ? "N/A" : (successorsLead.Matched / totalEssential).ToString("p");
            
            // The table goes at (10, 2), the same spot the failure message uses, so only one of
            // the two ever appears on the page.
            ExcelHelpers.MakeTable(worksheet, 10, 2, table);
        }
    }
}
