/*
 * Builds task report output through Office interop: Excel worksheets listing affected and
 * justified tasks, and Word tables for the same data. On the Excel side, CreateExcelTaskWorksheet
 * adds a uniquely named sheet. It writes affected tasks into columns 1–8 and justified tasks into
 * columns 11–13 on the same rows. CreateExcelJustificationMatrixTable merges two justified lists
 * by unique identifier into columns 11–14. On the Word side, the table builders insert each table
 * at the active window's selection, may bookmark it, then move the selection to the end of the
 * document and add a "Back to scorecard" link to "_top", so the next table lands after that link.
 * Instance entry points clear LastError and HadError through ResetError; only StartWord sets
 * HadError to true.
 */
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Range = Microsoft.Office.Interop.Excel.Range;
using Border = Microsoft.Office.Interop.Excel.Border;

namespace SPAInternal
{
    /// <summary>
    /// Holds the error state of the last instance call, plus boxed values that Word interop methods
    /// need to receive by reference.
    /// </summary>
    public class ReportUtils
    {
        /// <summary>
        /// Boxed once so they can be passed as ref object arguments to Word interop calls such as
        /// Tables.Add and Table.AutoFormat, which take no plain literals there.
        /// </summary>
        private object missing = System.Type.Missing;
        private object otrue = true;
        private object ofalse = false;

        /// <summary>
        /// Set to a readable message by StartWord on failure and copied from ExcelUtils by
        /// OpenWorkbook; cleared to an empty string by ResetError.
        /// </summary>
        public string LastError { get; set; }
        /// <summary>
        /// Only StartWord sets this to true; OpenWorkbook never touches it, so callers of that
        /// method must inspect LastError instead.
        /// </summary>
        public bool HadError { get; set; }

        /// <summary>
        /// Asks the task provider plugin registered under taskProviderId to render the item;
        /// returns an empty string when no provider has that id, and shortName picks
        /// RenderItemShortName over RenderItemName.
        /// </summary>
        public static string GetDisplayName(string taskProviderId, ProjectItemData projectItemData, bool shortName)
        {
            string displayName = "";
            ITaskProvider taskProvider = Objects.TaskProviderPluginManager.Instance.GetTaskProviderById(taskProviderId);
            if (taskProvider != null)
            {
                displayName = shortName ? taskProvider.RenderItemShortName(projectItemData) : taskProvider.RenderItemName(projectItemData);
            }

            return displayName;
        }

        /// <summary>
        /// Starts a new Word; null, with LastError and HadError set, when Word cannot be started.
        /// </summary>
        public Microsoft.Office.Interop.Word._Application StartWord()
        {
            // Cleared first so that a null return can be tied to this call and not to an earlier
            // failure.
            ResetError();
            try
            {
                return new Microsoft.Office.Interop.Word.ApplicationClass();
            }
            catch (Exception e)
            {
                // The exception text is appended to a fixed prefix; callers must test the return
                // for null before using it.
                LastError = "Unable to start Microsoft Word: " + e.Message;
                HadError = true;
                return null;
            }
        }

        /// <summary>
        /// Expects app.ActiveWorkbook to be set, and worksheetName to be non-null because
        /// EnsureValidSheetName calls Replace on it. Both lists share rows 1–2 for titles and
        /// headers, with data from row 3, placed side by side in separate column blocks.
        /// </summary>
        public Worksheet CreateExcelTaskWorksheet(Microsoft.Office.Interop.Excel._Application app, List<TaskInformation> taskInformation, List<TaskInformation> justifiedTaskInformation, string worksheetName, string justificationField)
        {
            ResetError();

            // Sanitized before the duplicate check so the comparison uses the same name Excel will
            // actually store.
            string sheetName = EnsureValidSheetName(worksheetName);

            //don't allow the same sheet name twice
            int duplicate = 1;
            int truncateLength;
            // The counter is appended to the already-suffixed name each pass. For example, with
            // "Tasks" and "Tasks1" both taken, "Tasks" becomes "Tasks1" and then "Tasks12". Names
            // over 30 characters are first cut to 30 minus the counter's digit count; a
            // 31-character name with counter 1 becomes 29 characters plus "1".
            while(SheetNameExists(app.ActiveWorkbook, sheetName))
            {
                if (sheetName.Length > 30)
                {
                    truncateLength = 30 - duplicate.ToString().Length;
                    sheetName = sheetName.Substring(0, truncateLength);
                }
                
                sheetName += duplicate.ToString();
                ++duplicate;
            }

            // The second argument of Sheets.Add is After, so the new sheet goes right after the
            // active sheet; Type.Missing lets Excel choose the position when there is none.
            Worksheet worksheet = (app.ActiveWorkbook.Sheets.Add(Type.Missing, app.ActiveWorkbook.ActiveSheet ?? Type.Missing, Type.Missing, Type.Missing) as Worksheet);
            worksheet.Name = sheetName;

            // Row number 1 is what makes the helper write the title and header rows; each task's
            // data lands two rows lower, at rowNum + 2.
            int rowNum = 1;
            foreach (TaskInformation task in taskInformation)
            {
                AddTaskInfoToSheet(worksheet, rowNum, task);
                rowNum++;
            }

            if (justifiedTaskInformation != null)
            {
                // Restarted at 1 so the justified block starts at the top of its own columns and
                // gets its own headers.
                rowNum = 1;
                foreach (TaskInformation task in justifiedTaskInformation)
                {
                    AddJustifiedTaskInfoToSheet(worksheet, rowNum, task, justificationField);
                    rowNum++;
                }
            }

            // Only column A (Task ID) is auto-fitted; the other columns keep the widths
            // AddTaskItemToSheet gave them, or Excel's default.
            Range cell = worksheet.Cells[1, 1] as Range;
            cell.EntireColumn.AutoFit();

            return worksheet;
        }

        /// <summary>
        /// Writes into an existing worksheet and returns without touching it when both lists are
        /// null or empty. A task in both lists gets one row with both texts; a task in only one
        /// list shows "None" on the other side.
        /// </summary>
        public void CreateExcelJustificationMatrixTable(Worksheet worksheet, Pair<List<TaskInformation>, List<TaskInformation>> justifiedPair, Pair<string, string> justificationFieldPair, string worksheetName)
        {
            ResetError();

            if ((justifiedPair.First == null || justifiedPair.First.Count == 0)
                && (justifiedPair.Second == null || justifiedPair.Second.Count == 0))
            {
                return;
            }

            // justifiedTasks keeps first-seen order for row output, while the dictionary holds
            // both justification texts per full unique identifier.
            List<TaskInformation> justifiedTasks = new List<TaskInformation>();
            //key=unique id, value=justifiedPair<precondJustifiedText, mgmtReserveJustifiedText>
            Dictionary<string, Pair<string, string>> justfiedTasksByUID = new Dictionary<string, Pair<string, string>>();
            if (justifiedPair.First != null)
            {
                foreach (TaskInformation task in justifiedPair.First)
                {
                    // Dictionary.Add throws ArgumentException if the first list repeats a unique
                    // identifier.
                    justfiedTasksByUID.Add(task.UniqueIdentifier, new Pair<string, string>(task.JustificationText, null));
                    justifiedTasks.Add(task);
                }
            }
            if (justifiedPair.Second != null)
            {
                foreach (TaskInformation task in justifiedPair.Second)
                {
                    // A task already seen in the first list only gets its second text filled in,
                    // so it is not added to the output order twice. A repeat inside the second
                    // list overwrites the earlier second text.
                    if (justfiedTasksByUID.ContainsKey(task.UniqueIdentifier))
                    {
                        justfiedTasksByUID[task.UniqueIdentifier].Second = task.JustificationText;
                    }
                    else
                    {
                        justfiedTasksByUID.Add(task.UniqueIdentifier, new Pair<string, string>(null, task.JustificationText));
                        justifiedTasks.Add(task);
                    }
                }
            }

            string precondColTitle = "Justification";
            string mgmtReserveColTitle = "Justification";
            // A hyphenated sheet name supplies the two column subjects. "Precond - Reserve" gives
            // "Justification for Precond" and "Justification for Reserve"; with more hyphens only
            // the first two segments are used.
            if (worksheetName.IndexOf('-') != -1)
            {
                string[] keywords = worksheetName.Split('-');
                precondColTitle += " for " + keywords[0].Trim();
                mgmtReserveColTitle += " for " + keywords[1].Trim();
            }

            // A non-empty field name is added in parentheses, so a field "F1" turns "Justification
            // for Precond" into "Justification for Precond (F1)".
            if (!string.IsNullOrEmpty(justificationFieldPair.First))
            {
                precondColTitle += " (" + justificationFieldPair.First + ")";
            }

            if (!string.IsNullOrEmpty(justificationFieldPair.Second))
            {
                mgmtReserveColTitle += " (" + justificationFieldPair.Second + ")";
            }
            
            Pair<string, string> columnTitles = new Pair<string, string>(precondColTitle, mgmtReserveColTitle);

            // As with the task sheet, row 1 triggers the header rows and each task's data goes to
            // rowNum + 2.
            int rowNum = 1;
            foreach (TaskInformation task in justifiedTasks)
            {
                AddJustifiedMatrixTaskInfoToSheet(worksheet, rowNum, task, justfiedTasksByUID, columnTitles);
                rowNum++;
            }
        }

        /// <summary>
        /// An empty or null root falls back to "Main". Clashes add a space and counter to the
        /// already-suffixed name: "Main" becomes "Main 1", then "Main 1 2". The suffixed result is
        /// not shortened again.
        /// </summary>
        public static string GetUniqueTaskSheetName(Workbook workbook, string sheetNameRoot)
        {
            if (string.IsNullOrEmpty(sheetNameRoot))
            {
                sheetNameRoot = "Main";
            }

            sheetNameRoot = EnsureValidSheetName(sheetNameRoot);

            int duplicate = 1;
            while (SheetNameExists(workbook, sheetNameRoot))
            {
                sheetNameRoot = sheetNameRoot + " " + duplicate.ToString();
                duplicate++;
            }

            return sheetNameRoot;
        }

        /// <summary>
        /// Removes the characters Excel rejects in sheet names (\ / ? * : [ ]) and shortens the
        /// result to 31 characters, Excel's sheet name length limit.
        /// </summary>
        private static string EnsureValidSheetName(string sheetNameRoot)
        {
            sheetNameRoot = sheetNameRoot.Replace(@"\", "").Replace("/", "").Replace("?", "").Replace("*", "").Replace(":", "").Replace("[", "").Replace("]", "");

            if (sheetNameRoot.Length > 31)
            {
                sheetNameRoot = sheetNameRoot.Truncate(31);
            }

            return sheetNameRoot;
        }

        /// <summary>
        /// Reuses a workbook that is already open when its FullName matches fileName ignoring case;
        /// otherwise opening is delegated to ExcelUtils.TryOpenWorkbook. Its LastError is copied
        /// over, and the method returns whatever TryOpenWorkbook returns.
        /// </summary>
        public Workbook OpenWorkbook(Microsoft.Office.Interop.Excel._Application app, string fileName)
        {
            Workbook wkb = null;

            object missing = System.Type.Missing;
            LastError = "";
            foreach (Workbook workbook in app.Workbooks)
            {
                if (string.Equals(workbook.FullName, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    wkb = workbook;
                    break;
                }
            }

            if (wkb == null)
            {
                wkb = ExcelUtils.TryOpenWorkbook(app, fileName);
                LastError = ExcelUtils.LastError;
            }

            return wkb;
        }

        /// <summary>
        /// Compares lower-cased names because Excel treats sheet names that differ only in case as
        /// the same name.
        /// </summary>
        private static bool SheetNameExists(Workbook workbook, string sheetName)
        {
            bool exists = false;

            foreach (Worksheet sheet in workbook.Sheets)
            {
                if (sheet.Name.ToLower() == sheetName.ToLower())
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        /// <summary>
        /// Writes the text as the cell's value. When attributes are given, it also applies fill,
        /// font color and font style. ColorTranslator.ToWin32 converts each System.Drawing color
        /// into the integer color value Excel's Color properties take.
        /// </summary>
        public static void SetCellText(Worksheet worksheet, int rowIndex, int columnIndex, string text, OfficeFontAttributes textAttributes)
        {
            Range range = worksheet.Cells[rowIndex, columnIndex] as Range;
            range.Value2 = text;

            if (textAttributes != null)
            {
                range.Interior.Color = ColorTranslator.ToWin32(textAttributes.BackgroundColor);
                range.Font.Color = ColorTranslator.ToWin32(textAttributes.ForegroundColor);
                range.Font.Bold = textAttributes.Bold;
                range.Font.Italic = textAttributes.Italic;
                range.Font.Underline = textAttributes.Underline;
                range.Font.Strikethrough = textAttributes.Strikethrough;
                range.Font.Name = textAttributes.FontName;
                range.Font.Size = textAttributes.FontSize;
            }
        }

        /// <summary>
        /// Each of the four outer edges is set independently, so passing false removes any existing
        /// line on that edge.
        /// </summary>
        public static void SetCellBorders(Range range, bool topBorder, bool leftBorder, bool rightBorder, bool bottomBorder)
        {
            SetCellBorder(range.Borders[XlBordersIndex.xlEdgeBottom], bottomBorder);
            SetCellBorder(range.Borders[XlBordersIndex.xlEdgeLeft], leftBorder);
            SetCellBorder(range.Borders[XlBordersIndex.xlEdgeRight], rightBorder);
            SetCellBorder(range.Borders[XlBordersIndex.xlEdgeTop], topBorder);
        }

        /// <summary>
        /// A visible edge becomes a thin continuous line; a hidden edge only has its line style
        /// cleared, and its weight is left as it was.
        /// </summary>
        private static void SetCellBorder(Border border, bool visible)
        {
            if (visible)
            {
                border.LineStyle = XlLineStyle.xlContinuous;
                border.Weight = XlBorderWeight.xlThin;
            }
            else
            {
                border.LineStyle = XlLineStyle.xlLineStyleNone;
            }
        }

        /// <summary>
        /// Fills columns 11–13 (K–M), leaving columns 9–10 empty between the affected and justified
        /// blocks. When rowIndex is 1 it also writes the "Tasks Justified" title above the Name
        /// column and the three headers in row 2. Data goes two rows below rowIndex.
        /// </summary>
        private void AddJustifiedTaskInfoToSheet(Worksheet worksheet, int rowIndex, TaskInformation taskInfo, string justificationField)
        {
            int col = 11;
            if (rowIndex == 1)
            {
                string justCol = "Justification";
                if (justificationField != null && !justificationField.Equals(string.Empty))
                {
                    justCol += " (" + justificationField + ")";
                }

                AddTaskItemToSheet(worksheet, rowIndex, col + 1, "Tasks Justified", 0, true, true);
                AddTaskItemToSheet(worksheet, rowIndex + 1, col, "Unique ID");
                AddTaskItemToSheet(worksheet, rowIndex + 1, col + 1, "Name", 20);
                AddTaskItemToSheet(worksheet, rowIndex + 1, col + 2, justCol, 55);
            }

            string uniqueId = taskInfo.UniqueIdentifier;
            // Keeps the text after the first '|'. For example "p|42" becomes "42", and "a|b|c"
            // becomes "b|c"; an identifier without '|' is kept whole.
            int index = uniqueId.IndexOf("|");
            if (index != -1)
            {
                uniqueId = uniqueId.Substring(index + 1, uniqueId.Length - index - 1);
            }

            // Post-increment writes the three values to columns 11, 12 and 13 in turn.
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, uniqueId);            
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.TaskName);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.JustificationText);
        }

        /// <summary>
        /// Same layout as the justified block but with four columns, 11–14: identifier, name and
        /// the two justification texts from the merged dictionary.
        /// </summary>
        private void AddJustifiedMatrixTaskInfoToSheet(Worksheet worksheet, int rowIndex, TaskInformation taskInfo, Dictionary<string, Pair<string, string>> justificationTexts, Pair<string, string> columnTitles)
        {
            int col = 11;
            if(rowIndex == 1)
            {   
                AddTaskItemToSheet(worksheet, rowIndex, col + 1, "Tasks Justified", 0, true, true);
                AddTaskItemToSheet(worksheet, rowIndex + 1, col, "Unique ID");
                AddTaskItemToSheet(worksheet, rowIndex + 1, col + 1, "Name", 20);
                AddTaskItemToSheet(worksheet, rowIndex + 1, col + 2, columnTitles.First, 30);
                AddTaskItemToSheet(worksheet, rowIndex + 1, col + 3, columnTitles.Second, 30);
            }

            string uniqueId = taskInfo.UniqueIdentifier;
            int index = uniqueId.IndexOf("|");
            if (index != -1)
            {
                uniqueId = uniqueId.Substring(index + 1, uniqueId.Length - index - 1);
            }

            // The dictionary is keyed by the full identifier, not the trimmed one shown in the
            // cell. A side with no text is written as "None".
            string precondText = (justificationTexts[taskInfo.UniqueIdentifier].First == null ? "None" : justificationTexts[taskInfo.UniqueIdentifier].First);
            string mgmtReserveText = (justificationTexts[taskInfo.UniqueIdentifier].Second == null ? "None" : justificationTexts[taskInfo.UniqueIdentifier].Second);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, uniqueId);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.TaskName);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, precondText);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, mgmtReserveText);
        }

        /// <summary>
        /// Fills columns 1–8 with one task per row, starting at row rowIndex + 2. When rowIndex is
        /// 1 it also writes the bold, centered "Tasks Affected" title in column 4 and the eight
        /// headers in row 2. The Name, Start, Finish and Predecessors columns get fixed widths
        /// there.
        /// </summary>
        private void AddTaskInfoToSheet(Worksheet worksheet, int rowIndex, TaskInformation taskInfo)
        {
            int col = 1;
            if (rowIndex == 1)
            {                
                AddTaskItemToSheet(worksheet, rowIndex, col + 3, "Tasks Affected", 0, true, true);
                AddTaskItemToSheet(worksheet, rowIndex + 1, 1, "Task ID");
                AddTaskItemToSheet(worksheet, rowIndex + 1, 2, "Unique ID");
                AddTaskItemToSheet(worksheet, rowIndex + 1, 3, "Name", 20);
                AddTaskItemToSheet(worksheet, rowIndex + 1, 4, "Duration");
                AddTaskItemToSheet(worksheet, rowIndex + 1, 5, "Start", 11);
                AddTaskItemToSheet(worksheet, rowIndex + 1, 6, "Finish", 11);
                // The Predecessors column is marked as text so that lists of task numbers are not
                // read as numbers or dates by Excel.
                AddTaskItemToSheet(worksheet, rowIndex + 1, 7, "Predecessors", 13, false, false, true);
                AddTaskItemToSheet(worksheet, rowIndex + 1, 8, "Resource Names");
            }

            string taskId = taskInfo.TaskId;
            // Keeps the text before the first '|', so "7|x" is shown as "7".
            int index = taskInfo.TaskId.IndexOf("|");
            if (index != -1)
            {
                taskId = taskId.Substring(0, index);
            }

            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskId);
            
            string uniqueId = taskInfo.UniqueIdentifier;
            index = uniqueId.IndexOf("|");
            if (index != -1)
            {
                uniqueId = uniqueId.Substring(index + 1, uniqueId.Length - index - 1);
            }
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, uniqueId);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.TaskName);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.DurationInDays().ToString() + " days");

            // DateTime.MinValue marks a missing date and is shown as "N/A" instead of a real date.
            if (taskInfo.StartDate != DateTime.MinValue)
            {
                AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.StartDate.ToShortDateString());
            }
            else
            {
                AddTaskItemToSheet(worksheet, rowIndex + 2, col++, "N/A");
            }

            if (taskInfo.FinishDate != DateTime.MinValue)
            {
                AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.FinishDate.ToShortDateString());
            }
            else
            {
                AddTaskItemToSheet(worksheet, rowIndex + 2, col++, "N/A");
            }

            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.Predecessors, 0, false, false, true);
            AddTaskItemToSheet(worksheet, rowIndex + 2, col++, taskInfo.ResourceNames);
        }

        /// <summary>
        /// A null or empty value leaves the cell's existing content untouched, while the formatting
        /// options still apply. Setting ColumnWidth through one cell resizes its whole column, and
        /// a width of 0 or less leaves it alone. NumberFormat "@" is Excel's text format.
        /// </summary>
        private void AddTaskItemToSheet(Worksheet worksheet, int rowIndex, int columnIndex, string val, double colWidth = 0, bool bold = false, bool centered = false, bool textFormat = false)
        {
            Range cell = worksheet.Cells[rowIndex, columnIndex] as Range;
            if(!string.IsNullOrEmpty(val))
                cell.Value2 = val;

            if (textFormat)
            {
                cell.NumberFormat = "@";
            }

            if (bold)
            {
                cell.Font.Bold = true;
            }

            if (centered)
            {
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            }

            if(colWidth > 0)
            {
                cell.ColumnWidth = colWidth;
            }
        }

        /// <summary>
        /// Inserts a table at the active window's selection, sized to the window. It then applies
        /// the given style with borders, shading, font, color and heading-row formatting on, last
        /// row and first/last column formatting off, and AutoFit on.
        /// </summary>
        public Microsoft.Office.Interop.Word.Table CreateWordTable(Document doc, int columns, int rows, WdTableFormat style)
        {
            object autoFitBehavior = WdAutoFitBehavior.wdAutoFitWindow;
            Microsoft.Office.Interop.Word.Table table = doc.Tables.Add(doc.ActiveWindow.Selection.Range, rows, columns, ref missing, ref autoFitBehavior);
            object tableStyle = style;
            table.AutoFormat(ref tableStyle, ref otrue, ref otrue, ref otrue, ref otrue, ref otrue, ref ofalse, ref ofalse, ref ofalse, ref otrue);
            return table;
        }
        
        /// <summary>
        /// Can add two tables in sequence: an eight-column table of affected tasks, then a
        /// three-column table of justified tasks, each skipped when its list is null or empty.
        /// Returns true only when bookmarkId was added, which happens on the first table written.
        /// </summary>
        public bool CreateWordTaskTable(Document doc, List<TaskInformation> taskInformation, List<TaskInformation> justifiedInformation, string justificationField, string bookmarkId, string title)
        {
            ResetError();
            bool taskBookmarkSet = false;
                        
            if (taskInformation != null && taskInformation.Count > 0)
            {
                bool titled = false;
                // Rows are the tasks, plus one for a title, plus one for headers. With 5 tasks and
                // a title, Tables.Add gets 5 + 1 + 1 = 7 rows.
                int rowCount = taskInformation.Count;
                if (!string.IsNullOrEmpty(title))
                {
                    titled = true;
                    rowCount += 1;
                }

                object autoFitBehavior = WdAutoFitBehavior.wdAutoFitWindow;
                Microsoft.Office.Interop.Word.Table table = doc.Tables.Add(doc.ActiveWindow.Selection.Range, rowCount + 1, 8, ref missing, ref autoFitBehavior);
                object tableStyle = WdTableFormat.wdTableFormatGrid1;
                table.AutoFormat(ref tableStyle, ref otrue, ref otrue, ref otrue, ref otrue, ref otrue, ref ofalse, ref ofalse, ref ofalse, ref otrue);
                // The table is inserted fitted to the window so AutoFormat has a full width to
                // work with, then switched to fit its content.
                table.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitContent);

                int n = 1;
                if (!string.IsNullOrEmpty(bookmarkId))
                {
                    object table1Range = table.Range;
                    doc.Bookmarks.Add(bookmarkId, ref table1Range);
                    taskBookmarkSet = true;
                }

                if (titled)
                {
                    table.Rows[n].Cells[1].Range.Text = title;
                    // Only the first two cells are merged, so the title spans columns 1–2 and the
                    // rest of the title row stays as separate empty cells.
                    table.Rows[n].Cells[1].Merge(table.Rows[n].Cells[2]);
                    n++;
                }

                table.Rows[n].Cells[1].Range.Text = "Unique ID";
                table.Rows[n].Cells[2].Range.Text = "Name";
                table.Rows[n].Cells[3].Range.Text = "Task ID";
                table.Rows[n].Cells[4].Range.Text = "Start";
                table.Rows[n].Cells[5].Range.Text = "Finish";
                table.Rows[n].Cells[6].Range.Text = "Duration";
                table.Rows[n].Cells[7].Range.Text = "Predecessors";
                table.Rows[n].Cells[8].Range.Text = "Resource Names";
                n++;

                foreach (TaskInformation task in taskInformation)
                {
                    // Keeps the text after the last '|', so "a|b|c" shows "c", whereas the Excel
                    // sheet keeps text after the first '|' and shows "b|c".
                    int index = task.UniqueIdentifier.LastIndexOf("|");
                    string uid = task.UniqueIdentifier;
                    if (index > -1)
                    {
                        uid = task.UniqueIdentifier.Substring(index + 1);
                    }
                    table.Rows[n].Cells[1].Range.Text = uid;
                    table.Rows[n].Cells[2].Range.Text = task.TaskName;
                    // The Task ID is written in full here, unlike the Excel sheet, which keeps
                    // only the part before '|'.
                    table.Rows[n].Cells[3].Range.Text = task.TaskId;
                    table.Rows[n].Cells[4].Range.Text = task.StartDate == DateTime.MinValue ? "N/A" : task.StartDate.ToShortDateString();
                    table.Rows[n].Cells[5].Range.Text = task.FinishDate == DateTime.MinValue ? "N/A" : task.FinishDate.ToShortDateString();
                    table.Rows[n].Cells[6].Range.Text = task.DurationInDays().ToString() + " days";
                    table.Rows[n].Cells[7].Range.Text = task.Predecessors;
                    table.Rows[n].Cells[8].Range.Text = task.ResourceNames;
                    n++;
                }

                object topLocationName = "_top";
                object topFriendlyName = "Back to scorecard";

                object unitType = WdUnits.wdStory;
                // Moves the selection to the end of the document. The link is then appended after
                // the table, and any table inserted next at the selection, such as the justified
                // table below, follows that link.
                doc.ActiveWindow.Selection.EndKey(ref unitType, ref missing);
                Microsoft.Office.Interop.Word.Range range = doc.ActiveWindow.Selection.Range;
                // The third argument is the sub-address, so the link points to the location named
                // "_top" inside the document and shows "Back to scorecard" as its text.
                doc.ActiveWindow.Selection.Hyperlinks.Add(range, ref missing, ref topLocationName, ref missing, ref topFriendlyName, ref missing);
            }

            if (justifiedInformation != null && justifiedInformation.Count > 0)
            {
                bool titled = false;
                int rowCount = justifiedInformation.Count;
                if (!string.IsNullOrEmpty(title))
                {
                    titled = true;
                    rowCount += 1;
                }

                object autoFitBehavior = WdAutoFitBehavior.wdAutoFitWindow;
                Microsoft.Office.Interop.Word.Table table = doc.Tables.Add(doc.ActiveWindow.Selection.Range, rowCount + 1, 3, ref missing, ref autoFitBehavior);
                object tableStyle = WdTableFormat.wdTableFormatGrid1;
                table.AutoFormat(ref tableStyle, ref otrue, ref otrue, ref otrue, ref otrue, ref otrue, ref ofalse, ref ofalse, ref ofalse, ref otrue);
                table.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitContent);

                // The bookmark goes on this table only when no affected-task table was written, so
                // bookmarkId always marks the first table of this call.
                if (taskInformation == null || taskInformation.Count == 0)
                {
                    if (!string.IsNullOrEmpty(bookmarkId))
                    {
                        object table1Range = table.Range;
                        doc.Bookmarks.Add(bookmarkId, ref table1Range);
                        taskBookmarkSet = true;
                    }
                }

                int n = 1;
                if (titled)
                {
                    // Same title as the task table with ": Justified" appended, merged across the
                    // first two cells.
                    table.Rows[n].Cells[1].Range.Text = title + ": Justified";
                    table.Rows[n].Cells[1].Merge(table.Rows[n].Cells[2]);
                    n++;
                }

                string justCol = "Justification";
                if (!string.IsNullOrEmpty(justificationField))
                {
                    justCol += " (" + justificationField + ")";
                }

                table.Rows[n].Cells[1].Range.Text = "Unique ID";
                table.Rows[n].Cells[2].Range.Text = "Name";
                table.Rows[n].Cells[3].Range.Text = justCol;
                n++;

                foreach (TaskInformation task in justifiedInformation)
                {
                    int index = task.UniqueIdentifier.LastIndexOf("|");
                    string uid = task.UniqueIdentifier;
                    if (index > -1)
                    {
                        uid = task.UniqueIdentifier.Substring(index + 1);
                    }
                    table.Rows[n].Cells[1].Range.Text = uid;
                    table.Rows[n].Cells[2].Range.Text = task.TaskName;
                    table.Rows[n].Cells[3].Range.Text = task.JustificationText;
                    n++;
                }

                object topLocationName = "_top";
                object topFriendlyName = "Back to scorecard";

                object unitType = WdUnits.wdStory;
                doc.ActiveWindow.Selection.EndKey(ref unitType, ref missing);
                Microsoft.Office.Interop.Word.Range range = doc.ActiveWindow.Selection.Range;
                doc.ActiveWindow.Selection.Hyperlinks.Add(range, ref missing, ref topLocationName, ref missing, ref topFriendlyName, ref missing);
            
            }

            return taskBookmarkSet;
        }

        /// <summary>
        /// Word counterpart of the Excel matrix table. It returns false without touching the
        /// document when both lists are empty; otherwise it writes one four-column table and
        /// returns true, whether or not a bookmark was added.
        /// </summary>
        public bool CreateWordJustificationMatrixTable(Document doc, Pair<List<TaskInformation>, List<TaskInformation>> justifiedPair, Pair<string, string> justificationFieldPair, string title, string bookmarkId)
        {
            ResetError();

            if((justifiedPair.First == null || justifiedPair.First.Count == 0)
                && (justifiedPair.Second == null || justifiedPair.Second.Count == 0))
            {
                return false;
            }

            // Same merge as the Excel matrix: first-seen order in the list, and both texts per
            // full identifier in the dictionary. Repeats inside the first list make Dictionary.Add
            // throw.
            List<TaskInformation> justifiedTasks = new List<TaskInformation>();
            //key=unique id, value=justifiedPair<precondJustifiedText, mgmtReserveJustifiedText>
            Dictionary<string, Pair<string, string>> justfiedTasksByUID = new Dictionary<string, Pair<string, string>>();
            if (justifiedPair.First != null)
            {
                foreach (TaskInformation task in justifiedPair.First)
                {
                    justfiedTasksByUID.Add(task.UniqueIdentifier, new Pair<string, string>(task.JustificationText, null));
                    justifiedTasks.Add(task);
                }
            }
            if (justifiedPair.Second != null)
            {
                foreach (TaskInformation task in justifiedPair.Second)
                {
                    if (justfiedTasksByUID.ContainsKey(task.UniqueIdentifier))
                    {
                        justfiedTasksByUID[task.UniqueIdentifier].Second = task.JustificationText;
                    }
                    else
                    {
                        justfiedTasksByUID.Add(task.UniqueIdentifier, new Pair<string, string>(null, task.JustificationText));
                        justifiedTasks.Add(task);
                    }
                }
            }

            bool titled = false;
            int rowCount = justifiedTasks.Count;
            if (!string.IsNullOrEmpty(title))
            {
                titled = true;
                rowCount += 1;
            }

            object autoFitBehavior = WdAutoFitBehavior.wdAutoFitWindow;
            Microsoft.Office.Interop.Word.Table table = doc.Tables.Add(doc.ActiveWindow.Selection.Range, rowCount + 1, 4, ref missing, ref autoFitBehavior);
            object tableStyle = WdTableFormat.wdTableFormatGrid1;
            table.AutoFormat(ref tableStyle, ref otrue, ref otrue, ref otrue, ref otrue, ref otrue, ref ofalse, ref ofalse, ref ofalse, ref otrue);
            table.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitContent);

            // Here the bookmark is always placed on this table when an id is given, and its
            // outcome is not reflected in the return value.
            if (!string.IsNullOrEmpty(bookmarkId))
            {
                object table1Range = table.Range;
                doc.Bookmarks.Add(bookmarkId, ref table1Range);
            }

            string precondColTitle = "Justification";
            string mgmtReserveColTitle = "Justification";
            int lastRowNum = 1;
            if (titled)
            {
                table.Rows[lastRowNum].Cells[1].Range.Text = title + ": Justified";
                table.Rows[lastRowNum].Cells[1].Merge(table.Rows[lastRowNum].Cells[2]);
                ++lastRowNum;
                // Unlike the Excel version, the column subjects come from a '/' in the title, and
                // only when a title is present. "Precond / Reserve" yields "Justification for
                // Precond" and "Justification for Reserve".
                if (title.IndexOf("/") != -1)
                {
                    string[] keywords = title.Split('/');
                    precondColTitle += " for " + keywords[0].Trim();
                    mgmtReserveColTitle += " for " + keywords[1].Trim();
                }
            }

            if (!string.IsNullOrEmpty(justificationFieldPair.First))
            {
                precondColTitle += " (" + justificationFieldPair.First + ")";
            }

            if (!string.IsNullOrEmpty(justificationFieldPair.Second))
            {
                mgmtReserveColTitle += " (" + justificationFieldPair.Second + ")";
            }
                        
            table.Rows[lastRowNum].Cells[1].Range.Text = "Unique ID";
            table.Rows[lastRowNum].Cells[2].Range.Text = "Name";
            table.Rows[lastRowNum].Cells[3].Range.Text = precondColTitle;
            table.Rows[lastRowNum].Cells[4].Range.Text = mgmtReserveColTitle;
            ++lastRowNum;

            foreach (TaskInformation task in justifiedTasks)
            {
                int index = task.UniqueIdentifier.LastIndexOf("|");
                string uid = task.UniqueIdentifier;
                if (index > -1)
                {
                    uid = task.UniqueIdentifier.Substring(index + 1);
                }
                // Looked up by the full identifier; the trimmed uid is only for display.
                string precondText = justfiedTasksByUID[task.UniqueIdentifier].First;
                string mgmtReserveText = justfiedTasksByUID[task.UniqueIdentifier].Second;

                table.Rows[lastRowNum].Cells[1].Range.Text = uid;
                table.Rows[lastRowNum].Cells[2].Range.Text = task.TaskName;
                // A missing or empty side is written as an empty cell here, whereas the Excel
                // matrix writes "None".
                table.Rows[lastRowNum].Cells[3].Range.Text = string.IsNullOrEmpty(precondText) ? "" : precondText;
                table.Rows[lastRowNum].Cells[4].Range.Text = string.IsNullOrEmpty(mgmtReserveText) ? "" : mgmtReserveText;
                ++lastRowNum;
            }

            object topLocationName = "_top";
            object topFriendlyName = "Back to scorecard";

            object unitType = WdUnits.wdStory;
            // As in CreateWordTaskTable, the selection moves to the document end before the link
            // is added, so later insertions at the selection follow it.
            doc.ActiveWindow.Selection.EndKey(ref unitType, ref missing);
            Microsoft.Office.Interop.Word.Range range = doc.ActiveWindow.Selection.Range;
            doc.ActiveWindow.Selection.Hyperlinks.Add(range, ref missing, ref topLocationName, ref missing, ref topFriendlyName, ref missing);
            return true;
        }

        /// <summary>
        /// Clears both error members; called at the start of most public instance methods so their
        /// state reflects only the current call.
        /// </summary>
        private void ResetError()
        {
            LastError = "";
            this.HadError = false;
        }
    }
}
