/*
 * Builds two best-practice worksheets in the active Excel workbook through Office interop: an
 * activity-count analysis and a dependency (missing predecessor/successor) analysis. Each Draw
 * method does the same steps in order. It adds a uniquely named sheet at the end of the workbook
 * and colours its tab from tabColors. It draws a header box and a guidance side bar, counts the
 * project's extracted tasks with LINQ into an ExcelTable, and places that table with
 * ExcelHelpers.MakeTable. When createTaskSheet is set, a second table listing every task of the
 * project is placed below the summary. The remaining members give IOutputRenderer fixed answers,
 * default settings and a lazily created FinalOutputs list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Controls;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.OfficeHelpers;
using Microsoft.Office.Interop.Excel;

namespace Renderers
{
    public partial class ZENVANOExcelOutput : IOutputRenderer
    {

        private string fileName = "";
        private string outputDirectory = "";
        private string sheetName = "";
        /// <summary>
        /// Type.Missing is passed where a COM call has an optional argument that should keep its
        /// default, as with the second index of worksheet.Columns below; otrue and ofalse hold
        /// booleans already boxed as object for interop parameters typed as object.
        /// </summary>
        Object missing = Type.Missing;
        Object otrue = true;
        Object ofalse = false;

        private string outputFileName = "";
        private String lastError = "";
        private ReportUtils reportUtils = new SPAInternal.ReportUtils();
        /// <summary>
        /// Colours are stored as OLE (BGR) integers so they can be assigned directly to a tab colour;
        /// the index order decides which sheet gets which colour.
        /// </summary>
        private List<int> tabColors = new List<int> {       System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(240, 255, 240)), //light green 
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(191, 233, 238)), //light blue
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(201, 201, 205)), //slate blue
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(234, 234, 234)), //light grey
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 239, 191)), //chamois
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(222, 196, 176)), //light tan
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(250, 230, 230)), //pink lavender
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(245, 240, 255)), //light lavender
                                                            System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(238, 211, 185)) //peach puff
                                                        };

        /// <summary>
        /// Adds the Best Practice 2 sheet for the project selected by key. Only tasks that are not
        /// summary, not recurring and under 100% complete are tested, and a task counts as missing
        /// a link when its Predecessors or Successors text is null or empty.
        /// </summary>
        private void DrawBP21Dependencies(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // The sheet name comes from GetUniqueTaskSheetName, given the active workbook and the
            // base name "Dependencies", and the new sheet is then appended at the end of the
            // workbook.
            var worksheetName = SPAInternal.ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Dependencies");
            var worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, worksheetName);
            // Index 1 (light blue) marks this sheet; DrawBP1ActivityCounts uses index 0, so
            // tabColors must keep at least two entries.
            worksheet.Tab.Color = tabColors[1];
            var column = worksheet.Columns["A", missing] as Range;
            // Column A sits under the 150-point side bar drawn by DrawSideBar; widening it lets
            // the tables, which are placed starting at column 2, start to the right of that box.
            column.ColumnWidth = 29;

            // The height of 110 fits this longer description; the activity-count header uses 60
            // for a shorter one.
            DrawBestPracticesHeader("Best Practice 2 - Sequencing All Activities", 
                        "The schedule should be planned so that major project events or milestones can be met. To meet this objective, activities need to be logically sequenced—that is, logically linked in the order in which they are to be carried out. In particular, activities that must be completed before other activities can begin (predecessor activities), as well as activities that cannot begin until other activities are completed (successor activities), should be identified. This helps ensure that interdependencies among activities that collectively lead to the accomplishment of events or milestones can be established and used as a basis for guiding work and measuring progress.",
                        worksheet, 500, 110);

            string text = "Purpose:" + Environment.NewLine + Environment.NewLine +
                          "The purpose of this best practice is to determine if the activities in the schedule are missing relationships.   If the start of a task has no predecessor or the end of the task has no successor, it can effectively be started or finished at any time.   This can be the source of flaws in the critical path." + Environment.NewLine + Environment.NewLine +
                          "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
                          "This table shows tasks that are missing predecessors, missing successors or missing both predecessors and successors." + Environment.NewLine + Environment.NewLine +
                          "A task is considered to have a successor or predecessor when the predecessor or successor field is not blank." + Environment.NewLine + Environment.NewLine +
                          "For each task that is missing either a successor or predecessor, examine further to determine if this is justifiable.  For example, the first activity in the schedule will have no predecessor and the last activity in the schedule will have no successor."+ Environment.NewLine + Environment.NewLine +
                          "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
                          "Summary, recurring and complete tasks are excluded from analysis.  Of the remaining tasks, the successor and predecessor column for each task is examined.  Tasks with missing predecessors or successors are added to the table.";
            // DrawSideBar finds the three section headings inside this text to bold them, so
            // "Purpose:", "Checks and Guidance:" and "Formulas and Methods Used:" must stay
            // spelled exactly as they are here.
            DrawSideBar(worksheet, text);


            ExcelTable table = new ExcelTable();
            table.CreateSupportingTaskSheet = createTaskSheet;

            table.AddColumn(" ");
            table.AddColumn("Detail");
            table.AddColumn("Milestone");
            table.AddColumn("Total");
            table.AddColumn("% of Remaining");

            // A task is remaining only if all three filters pass; a completed milestone or any
            // summary row never reaches the counts below.
            List<IBelrovelTask> remainingTasks = (from p in reportOutput.ExtractedTasksByProject[key] where p.Summary == false && p.Recurring == false && p.PercentComplete < 100 select p).ToList();
            List<IBelrovelTask> missingPredecessors = (from p in remainingTasks where String.IsNullOrEmpty(p.Predecessors) select p).ToList();
            List<IBelrovelTask> missingSuccessors = (from p in remainingTasks where String.IsNullOrEmpty(p.Successors) select p).ToList();
            // missingBoth is the overlap of the two lists above, so the any-link total equals
            // predecessors plus successors minus both: with 10 remaining, 3 missing predecessors,
            // 4 missing successors and 2 missing both, 5 tasks miss a link and the last row shows
            // 50.00%.
            List<IBelrovelTask> missingBoth = (from p in remainingTasks where String.IsNullOrEmpty(p.Predecessors) && String.IsNullOrEmpty(p.Successors) select p).ToList();
            List<IBelrovelTask> totalMissingAnyLink = (from p in remainingTasks where String.IsNullOrEmpty(p.Predecessors) || String.IsNullOrEmpty(p.Successors) select p).ToList();

            ExcelRowData excelRow = table.AddRow();
            excelRow[" "].CellText = "Missing Predecessors";
            // Detail counts non-milestones and Milestone counts milestones of the same list, so
            // the two always add up to the Total column.
            excelRow["Detail"].CellText =(from p in missingPredecessors where !p.Milestone select p).Count().ToString();
            excelRow["Milestone"].CellText = (from p in missingPredecessors where p.Milestone select p).Count().ToString();
            excelRow["Total"].CellText = (missingPredecessors.Count()).ToString();
            // The zero check avoids dividing by an empty remaining set; "p2" multiplies by 100 and
            // keeps two decimals in the current culture's style, so 3 of 10 shows as 30.00%.
            excelRow["% of Remaining"].CellText = remainingTasks.Count() > 0 ? ((double)missingPredecessors.Count()/(double)remainingTasks.Count()).ToString("p2") : "N/A";

            excelRow = table.AddRow();
            excelRow[" "].CellText = "Missing Successors";
            excelRow["Detail"].CellText = (from p in missingSuccessors where !p.Milestone select p).Count().ToString();
            excelRow["Milestone"].CellText = (from p in missingSuccessors where p.Milestone select p).Count().ToString();
            excelRow["Total"].CellText = (missingSuccessors.Count()).ToString();
            excelRow["% of Remaining"].CellText = remainingTasks.Count() > 0 ? ((double)missingSuccessors.Count() / (double)remainingTasks.Count()).ToString("p2") : "N/A";

            excelRow = table.AddRow();
            excelRow[" "].CellText = "Missing Both";
            excelRow["Detail"].CellText = (from p in missingBoth where !p.Milestone select p).Count().ToString();
            excelRow["Milestone"].CellText = (from p in missingBoth where p.Milestone select p).Count().ToString();
            excelRow["Total"].CellText = (missingBoth.Count()).ToString();
            excelRow["% of Remaining"].CellText = remainingTasks.Count() > 0 ? ((double)missingBoth.Count() / (double)remainingTasks.Count()).ToString("p2") : "N/A";

            // These last two rows fill only the label and Detail cells; the other columns are left
            // without text.
            excelRow = table.AddRow();
            excelRow[" "].CellText = "Total (missing any link)";
            excelRow["Detail"].CellText = (totalMissingAnyLink.Count()).ToString();

            excelRow = table.AddRow();
            excelRow[" "].CellText = "Total as % remaining";
            excelRow["Detail"].CellText = remainingTasks.Count() > 0 ? ((double)totalMissingAnyLink.Count() / (double)remainingTasks.Count()).ToString("p2") : "N/A";

            // The summary is a header plus five rows placed at 10, 2; the supporting table below
            // is placed at 17, so changing the number of summary rows means checking that offset
            // too.
            ExcelHelpers.MakeTable(worksheet, 10, 2, table);

            // The supporting list covers every task of the project, including summary, recurring
            // and completed ones, not only the remaining tasks tested above.
            if (createTaskSheet)
            {
                ExcelTable supportTable = new ExcelTable();
                supportTable.AddColumn("UID");
                supportTable.AddColumn("WBS");
                supportTable.AddColumn("Name");
                supportTable.AddColumn("Milestone");
                supportTable.AddColumn("Summary");
                supportTable.AddColumn("Predecessors");
                supportTable.AddColumn("Successors");
                supportTable.AddColumn("External Task");
                foreach (var task in reportOutput.ExtractedTasksByProject[key])
                {
                    ExcelRowData rowData = supportTable.AddRow();
                    // The cast is needed because StrippedUniqueID is called through the
                    // IBelrovelTask type.
                    rowData["UID"].CellText = (task as IBelrovelTask).StrippedUniqueID();
                    rowData["WBS"].CellText = task.WBS;
                    rowData["Name"].CellText = task.Name;
                    rowData["Milestone"].CellText = task.Milestone ? "Yes" : "No";
                    rowData["Summary"].CellText = task.Summary ? "Yes" : "No";
                    // The listing shows UniqueIDPredecessors and UniqueIDSuccessors, while the
                    // test above reads Predecessors and Successors, so the listed text can differ
                    // from the text that was checked.
                    rowData["Predecessors"].CellText = task.UniqueIDPredecessors;
                    rowData["Successors"].CellText = task.UniqueIDSuccessors;
                    rowData["External Task"].CellText = task.ExternalTask ? "Yes" : "No";
                }
                ExcelHelpers.MakeTable(worksheet, 17, 2, supportTable);
            }
        }

        /// <summary>
        /// Adds the Best Practice 1 sheet, which counts every task of the project by type and by
        /// whether it is under 100% complete; unlike the dependency sheet, recurring tasks are not
        /// excluded here.
        /// </summary>
        private void DrawBP1ActivityCounts(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            var worksheetName = SPAInternal.ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Activity Counts");
            var worksheet = ExcelHelpers.AddWorksheetToEnd(app.ActiveWorkbook, worksheetName);
            worksheet.Tab.Color = tabColors[0];
            var column = worksheet.Columns["A", missing] as Range;
            column.ColumnWidth = 29;

            // The groups overlap: a task flagged both summary and milestone is counted under
            // Milestone, Summary and Summary & Milestone, while Detail excludes both flags and All
            // counts each task once.
            List<IBelrovelTask> details = (from p in reportOutput.ExtractedTasksByProject[key] where p.Milestone == false && p.Summary == false select p).ToList();
            List<IBelrovelTask> summaries = (from p in reportOutput.ExtractedTasksByProject[key] where p.Summary == true select p).ToList();
            List<IBelrovelTask> milestones = (from p in reportOutput.ExtractedTasksByProject[key] where p.Milestone == true select p).ToList();
            List<IBelrovelTask> summaryMilestones = (from p in reportOutput.ExtractedTasksByProject[key] where p.Milestone == true && p.Summary == true select p).ToList();

            // Remaining means PercentComplete below 100; each incomplete list is a filter of the
            // matching total list, so it can never be larger.
            List<IBelrovelTask> incompleteDetails = (from p in details where p.PercentComplete < 100 select p).ToList();
            List<IBelrovelTask> incompleteMilestones = (from p in milestones where p.PercentComplete < 100 select p).ToList();
            List<IBelrovelTask> incompleteSummaries = (from p in summaries where p.PercentComplete < 100 select p).ToList();
            List<IBelrovelTask> incompleteSummaryMilestones = (from p in summaryMilestones where p.PercentComplete < 100 select p).ToList();
            List<IBelrovelTask> incompleteAll = (from p in reportOutput.ExtractedTasksByProject[key] where p.PercentComplete < 100 select p).ToList();

            DrawBestPracticesHeader("Best Practice 1 - Activity Counts", "The schedule should reflect all activities as defined in the project's work breakdown structure (WBS), which defines in detail the work necessary to accomplish a project's objectives, including activities to be performed by both the owner and contractors.", worksheet, 500, 60);

            // AppendLine adds a line break after each section, which together with the leading
            // NewLine of the next part leaves a blank line between sections.
            StringBuilder sb = new StringBuilder();
            string text = "Purpose:" + Environment.NewLine + Environment.NewLine +
                "To determine if the schedule reflects all activities in detail that must be performed to complete the project successfully.";
            sb.AppendLine(text);

            text = Environment.NewLine + "Checks and Guidance:" + Environment.NewLine + Environment.NewLine +
                   "The table breaks each task in the project down by milestone, summary and detail.  Milestone & Summary indicates an activity within the project that has been marked as both a milestone and summary task, which should be flagged because this is likely in error.  " + Environment.NewLine + Environment.NewLine +
                   "Details/Milestone is a rough indicator of the level of planning detail in the schedule.  While there is no hard and fast threshold, 1 or 2 details tasks per milestone is probably a very low level of detail, while 10 is probably highly detailed." + Environment.NewLine + Environment.NewLine +
                   "Belrovel Project Analyzer contains the Summary Tasks criterion.  This can help determine the current ratio of summary tasks to all tasks.  The default threshold is 20%." + Environment.NewLine;
            sb.AppendLine(text);

            text = "Formulas and Methods Used:" + Environment.NewLine + Environment.NewLine +
                   "• A detail task is a task that is not a milestone or a summary task." + Environment.NewLine + Environment.NewLine +
                   "• A milestone task has the milestone flag set to Yes." + Environment.NewLine + Environment.NewLine +
                   "• A summary task has the Summary flag set to Yes." + Environment.NewLine + Environment.NewLine +
                   "• A remaining task is a task where Percent Complete is less than 100%.";
            sb.AppendLine(text);

            DrawSideBar(worksheet, sb.ToString());

            ExcelTable table = new ExcelTable();
            table.CreateSupportingTaskSheet = createTaskSheet;

            table.AddColumn("Activity Type");
            table.AddColumn("Detail");
            table.AddColumn("Milestone");
            table.AddColumn("Summary");
            table.AddColumn("Summary & Milestone");
            table.AddColumn("All");

            ExcelRowData excelRow = table.AddRow();
            excelRow["Activity Type"].CellText = "Total Count";
            excelRow["Detail"].CellText = (details.Count()).ToString();
            excelRow["Milestone"].CellText = (milestones.Count()).ToString();
            excelRow["Summary"].CellText = (summaries.Count()).ToString();
            excelRow["Summary & Milestone"].CellText = (summaryMilestones.Count()).ToString();
            excelRow["All"].CellText = (reportOutput.ExtractedTasksByProject[key].Count()).ToString();

            excelRow = table.AddRow();
            excelRow["Activity Type"].CellText = "Remaining";
            excelRow["Detail"].CellText = (incompleteDetails.Count()).ToString();
            excelRow["Milestone"].CellText = (incompleteMilestones.Count()).ToString();
            excelRow["Summary"].CellText = (incompleteSummaries.Count()).ToString();
            excelRow["Summary & Milestone"].CellText = (incompleteSummaryMilestones.Count()).ToString();
            excelRow["All"].CellText = (incompleteAll.Count()).ToString();

            excelRow = table.AddRow();
            excelRow["Activity Type"].CellText = "Pct Remaining";
            // Every percentage divides by the count of all tasks, not by the group's own count:
            // with 40 tasks and 12 incomplete detail tasks the Detail cell shows 30.00%. There is
            // no zero check, so an empty project gives a double NaN rather than an exception.
            excelRow["Detail"].CellText = ((double)incompleteDetails.Count() / (double)reportOutput.ExtractedTasksByProject[key].Count()).ToString("p2");
            excelRow["Milestone"].CellText = ((double)incompleteMilestones.Count() / (double)reportOutput.ExtractedTasksByProject[key].Count()).ToString("p2");
            excelRow["Summary"].CellText = ((double)incompleteSummaries.Count() / (double)reportOutput.ExtractedTasksByProject[key].Count()).ToString("p2");
            excelRow["Summary & Milestone"].CellText = ((double)incompleteSummaryMilestones.Count() / (double)reportOutput.ExtractedTasksByProject[key].Count()).ToString("p2");
            excelRow["All"].CellText = ((double)incompleteAll.Count() / (double)reportOutput.ExtractedTasksByProject[key].Count()).ToString("p2");

            // The header plus three rows are placed at 7, 2; the supporting table is placed at 13,
            // leaving space for that block.
            ExcelHelpers.MakeTable(worksheet, 7, 2, table);

            if (createTaskSheet)
            {
                ExcelTable supportTable = new ExcelTable();
                supportTable.AddColumn("UID");
                supportTable.AddColumn("WBS");
                supportTable.AddColumn("Name");
                supportTable.AddColumn("Milestone");
                supportTable.AddColumn("Summary");
                supportTable.AddColumn("Pct Complete");
                foreach (var task in reportOutput.ExtractedTasksByProject[key])
                {
                    ExcelRowData rowData = supportTable.AddRow();
                    rowData["UID"].CellText = (task as IBelrovelTask).StrippedUniqueID();
                    rowData["WBS"].CellText = task.WBS;
                    rowData["Name"].CellText = task.Name;
                    rowData["Milestone"].CellText = task.Milestone ? "Yes" : "No";
                    rowData["Summary"].CellText = task.Summary ? "Yes" : "No";
                    // PercentComplete is written with its plain ToString, not the "p2" format used
                    // in the summary rows.
                    rowData["Pct Complete"].CellText = task.PercentComplete.ToString();
                }
                ExcelHelpers.MakeTable(worksheet, 13, 2, supportTable);
            }
        }
        /// <summary>
        /// Draws a tall text box at 4, 4 (150 by 1500 points) along the left edge, fills it with a
        /// two-stop gradient whose stops share one colour, writes the text and bolds the three
        /// section headings at 12 point. The text must start with "Purpose:" and contain the other
        /// two headings.
        /// </summary>
        private void DrawSideBar(Worksheet worksheet, string text)
        {
            var shape = worksheet.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, 4, 4, 150, 1500);
            shape.Fill.Visible = (Microsoft.Office.Core.MsoTriState)Microsoft.Office.Core.MsoTriState.msoTrue;
            shape.Fill.ForeColor.RGB = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(230, 226, 215));
            shape.Fill.BackColor.RGB = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(230, 226, 215));
            shape.Fill.TwoColorGradient(Microsoft.Office.Core.MsoGradientStyle.msoGradientHorizontal, 3);
            shape.TextFrame.Characters(Type.Missing, Type.Missing).Text = text;

            string outputFont = "Purpose:";
            string checksFont = "Checks and Guidance:";
            string formulaFont = "Formulas and Methods Used:";
            // TextFrame.Characters counts from 1, so start 1 with the heading's length covers
            // "Purpose:" at the very beginning of the text.
            var font = shape.TextFrame.Characters(1, outputFont.Length).Font;
            font.Bold = true;
            font.Size = 12;

            // Each Environment.NewLine ("\r\n") becomes a single space, so every line break counts
            // as one character when the heading offsets are computed. The offsets are then passed
            // to TextFrame.Characters, which the code treats as counting each line break as one
            // character.
            var filteredText = text.Replace(Environment.NewLine, " ");
            int index = filteredText.IndexOf(checksFont);
            // IndexOf is zero-based and Characters is one-based, hence the + 1:
            // "Purpose:\r\n\r\nX" becomes "Purpose:  X", where X is found at 10 and formatting
            // starts at character 11.
            font = shape.TextFrame.Characters(index + 1, checksFont.Length).Font;
            font.Bold = true;
            font.Size = 12;

            index = filteredText.IndexOf(formulaFont);
            font = shape.TextFrame.Characters(index + 1, formulaFont.Length).Font;
            font.Bold = true;
            font.Size = 12;
        }
        /// <summary>
        /// Draws the bordered, shadowed header box at left 159, just past the side bar's right edge
        /// at 4 + 150, and sets the heading line in bold 14 point. The fill and line colours are
        /// picked by scheme index, and width and height default to 500 by 110.
        /// </summary>
        private void DrawBestPracticesHeader(string headerText, string bpDescription, Worksheet worksheet, float width = 500, float height = 110)
        {
            var shape = worksheet.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, 159, 4, width, height);
            shape.Fill.Visible = (Microsoft.Office.Core.MsoTriState)Microsoft.Office.Core.MsoTriState.msoTrue;
            shape.Fill.ForeColor.SchemeColor = 65;
            shape.Fill.Transparency = 0;
            shape.Line.Weight = 1.5f;
            shape.Line.DashStyle = Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid;
            shape.Line.Style = Microsoft.Office.Core.MsoLineStyle.msoLineSingle;
            shape.Line.Visible = (Microsoft.Office.Core.MsoTriState)Microsoft.Office.Core.MsoTriState.msoTrue;
            shape.Line.ForeColor.SchemeColor = 44;
            shape.Shadow.Visible = (Microsoft.Office.Core.MsoTriState)Microsoft.Office.Core.MsoTriState.msoTrue;
            shape.ThreeD.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            // The heading goes first and is followed by a line break, which is why Characters(1,
            // headerText.Length) reaches the heading alone and leaves the description in the
            // normal font.
            shape.TextFrame.Characters(Type.Missing, Type.Missing).Text = headerText + Environment.NewLine + bpDescription;
            var font = shape.TextFrame.Characters(1, headerText.Length).Font;
            font.Bold = true;
            font.Size = 14;
        }

        /// <summary>
        /// Always returns null, so this renderer supplies no display control.
        /// </summary>
        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            return null;
        }

        /// <summary>
        /// Always reports true without reading outputDefinition.
        /// </summary>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            return true;
        }

        public bool HasDefaultSettings
        {
            get { return true; }
        }

        /// <summary>
        /// reportId is not read, so every report gets the same defaults. The flag is stored as the
        /// text "True" produced by bool.ToString, and the folder comes from
        /// Win32Helper.GetSPADocumentOutputLocation.
        /// </summary>
        public Dictionary<string, string> GetDefaultSettings(string reportId)
        {
            Dictionary<string, string> defaultSettings = new Dictionary<string, string>();
            defaultSettings.Add("OutputDirectory", Win32Helper.GetSPADocumentOutputLocation());
            defaultSettings.Add("CreateTaskSheets", true.ToString());
            return defaultSettings;
        }

        /// <summary>
        /// The list is created on first read and the same instance is returned afterwards, so
        /// callers never receive null and items they add are kept.
        /// </summary>
        public List<OutputDefinition> FinalOutputs
        {
            get
            {
                if (finalOutputs == null)
                {
                    finalOutputs = new List<OutputDefinition>();
                }
                return finalOutputs;
            }
        }
    }
}
