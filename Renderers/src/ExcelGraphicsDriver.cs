/*
 * Fills Excel template workbooks with report results through COM interop: cells on a chosen sheet
 * hold tags in braces, and these are replaced by values or expanded into tables. Initialize stores
 * the template path, output directory, sheet name and task-sheet flag in fields, and RenderOutput
 * and its helpers read them later. RenderOutput runs ProcessReport for each project key, or once
 * with a null key for comparison reports. ProcessReport finds and opens the template, may save a
 * copy in the output directory and reopen it, then hands off by report type to the matrix, simple
 * or comparison filler. Each finished file is added to FinalOutputs, and DoOutputFile later
 * reopens or reactivates it in Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Win32;
using System.IO;
using SPACommon;
using SPACommon.Objects;
using Microsoft.Office;
using Microsoft.Office.Interop.Excel;
using SPAInternal;
using SPAInternal.Objects;
using System.Threading;
using System.Globalization;

namespace Renderers
{
    /// <summary>
    /// Keeps settings, the Excel application handle and the last output path as instance state, so
    /// Initialize must run before RenderOutput. Each ProcessReport call overwrites fileName,
    /// outputFileName and app.
    /// </summary>
    public class ExcelGraphicsDriver : IOutputRenderer
    {
        /// <summary>
        /// Template path from the TemplateFile setting. ProcessReport replaces it with the resolved
        /// absolute path, so later calls reuse that result. After Initialize it holds null when the
        /// setting is absent, because TryGetValue assigns the default on a miss.
        /// </summary>
        private string fileName = "";
        /// <summary>
        /// When null or empty, the template workbook itself is filled, and no copy is saved or
        /// re-saved.
        /// </summary>
        private string outputDirectory = "";
        /// <summary>
        /// Sheet that holds the tags. Initialize defaults it to Sheet1, and GetSheetByName adds a
        /// sheet with this name when the workbook lacks one.
        /// </summary>
        private string sheetName = "";

        /// <summary>
        /// Type.Missing is passed for optional COM parameters so that Excel applies its own
        /// defaults.
        /// </summary>
        private object missing = Type.Missing;
        private object otrue = true;
        private object ofalse = false;
        /// <summary>
        /// Path of the most recent output. ProcessReport sets it, and RenderOutput copies it into
        /// finalReportInformation and FinalOutputs.
        /// </summary>
        private string outputFileName = "";
        /// <summary>
        /// When true, results that have matched or justified tasks get their own task worksheet and
        /// a hyperlink to it from the result cell.
        /// </summary>
        private bool createTaskSheet = false;

        /// <summary>
        /// Set by each failing step before it returns false. Success never clears it, so it can
        /// still hold an older message.
        /// </summary>
        private string lastError = "";

        public string LastError
        {
            get
            {
                return lastError;
            }
        }

        /// <summary>
        /// Excel instance shared by ProcessReport and DoOutputFile. ProcessReport sets it back to
        /// null in its finally block.
        /// </summary>
        private _Application app = null;
        /// <summary>
        /// Instance used by the three fillers to build task worksheets and justification tables.
        /// </summary>
        private ReportUtils reportUtils = new ReportUtils();

        private event OutputRequestDelegate outputRequestDelegate = null;  
        public event OutputRequestDelegate OutputRequest
        {
            add 
            {
                outputRequestDelegate += value;
            }
            remove
            {
                outputRequestDelegate -= value;
            }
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
            get { return "{50B01824-30A3-453c-8E3B-B6A9690840F9}"; }
        }
        
        public void DoCopy()
        {}

        public void DoPrint()
        {}

        public bool HasCustomSettings
        {
            get { return true; }
        }

        /// <summary>
        /// Fills the settings dialog from the dictionary and writes values back only when
        /// ShowDialog returns true. A cancelled dialog (false or null) leaves the dictionary
        /// unchanged and returns false. Keys that are missing reach the dialog as null, because
        /// TryGetValue assigns null on a miss.
        /// </summary>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            string templateFile = "";
            string outputDirectory = "";
            string sheetName = "";
            string createTaskSheets = "";
            bool result = false;

            settings.TryGetValue("TemplateFile", out templateFile);
            settings.TryGetValue("OutputDirectory", out outputDirectory);
            settings.TryGetValue ("SheetName", out sheetName);
            settings.TryGetValue("CreateTaskSheets", out createTaskSheets);

            // bool.Parse accepts only "True" or "False" in any letter case and throws on any other
            // stored text. The field is updated here even if the dialog is later cancelled.
            if (!string.IsNullOrEmpty(createTaskSheets))
            {
                createTaskSheet = bool.Parse(createTaskSheets);
            }

            ExcelGraphicsDriverSettings dg = new ExcelGraphicsDriverSettings();
            dg.OutputDirectory = outputDirectory;
            dg.TemplateDocument = templateFile;
            dg.SheetName = sheetName;
            dg.CreateTaskSheets = createTaskSheet;
            
            var s = dg.ShowDialog();

            if (s != null && (bool)s)
            {
                templateFile = dg.TemplateDocument;
                outputDirectory = dg.OutputDirectory;
                settings["TemplateFile"] = dg.TemplateDocument;
                settings["OutputDirectory"] = dg.OutputDirectory;
                settings["SheetName"] = dg.SheetName;
                settings["CreateTaskSheets"] = dg.CreateTaskSheets.ToString();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Copies the settings into fields without checking them and always returns true. A missing
        /// template is only reported when ProcessReport runs: a null fileName fails File.Exists and
        /// passes string.IsNullOrEmpty, which leads to the "No output template file defined" error.
        /// </summary>
        public bool Initialize(Dictionary<string, string> settings)
        {
            string createTaskSheets = "";

            settings.TryGetValue("TemplateFile", out fileName);
            settings.TryGetValue ("OutputDirectory", out outputDirectory);
            settings.TryGetValue("SheetName", out sheetName);
            settings.TryGetValue("CreateTaskSheets", out createTaskSheets);
            // When no SheetName setting is stored, reports fill "Sheet1" of the template.
            if (string.IsNullOrEmpty(sheetName))
            {
                sheetName = "Sheet1";
            }

            // A missing CreateTaskSheets key keeps the field's current value, which is false for a
            // new instance.
            if (!string.IsNullOrEmpty (createTaskSheets))
            {
                createTaskSheet = bool.Parse(createTaskSheets);
            }

            return true; 
        }

        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalReportInformation)
        {
            Globals.Log.WriteLogLine(LogType.INFORMATION, "Entering RenderOutput for ExcelGraphicsDriver");
            // Each project key of a non-comparison report gets its own workbook. For example,
            // three keys give three files and three FinalOutputs entries, and
            // finalReportInformation.FileName ends up holding the third. The loop stops at the
            // first key that fails, and entries already added for earlier keys stay.
            if (reportOutput.ReportTypeId != ReportTypeIds.ComparisonId)
            {
                foreach (var key in reportOutput.ProjectKeys)
                {
                    if (!ProcessReport(reportOutput, key))
                    {
                        return false;
                    }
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
            }
            else
            {
                // A comparison report puts all projects on one sheet, so ProcessReport runs once
                // with a null key and the display name covers every project key.
                if (!ProcessReport(reportOutput, null))
                {
                    return false;
                }
                finalReportInformation.FileName = outputFileName;

                FinalOutputs.Add(new OutputDefinition()
                {
                    HasOutputFile = true,
                    DisplayName = RendererCommon.GetDisplayNames(reportOutput.ProjectKeys),
                    HasOutputDisplay = false,
                    OutputFileName = outputFileName
                });
            }

            return true;
        }

        /// <summary>
        /// Opens the template, fills it for one project key (null for comparison reports) and
        /// leaves outputFileName pointing at the result. It returns false with lastError set on any
        /// failure. Most exceptions are caught and turned into a false return, but the dictionary
        /// built first sits outside the try block.
        /// </summary>
        private bool ProcessReport(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // ToDictionary throws ArgumentException when two remaining items share a
            // Criteria.Name. This runs before any try block, so that exception reaches
            // RenderOutput's caller. The dictionary is used only by the simple filler, for dotted
            // tags.
            List<ReportOutputItem> outputItems = reportOutput.OutputItems.Distinct(new ReportOutputItemNameComparer()).ToList();
            Dictionary<string, ReportOutputItem> outputCriteria =
                outputItems.ToDictionary(p => p.Criteria.Name, p => p);
            
            bool error = false;

            if (!OfficeUtils.IsExcelInstalled())
            {
                lastError = "Could not find an Excel installation";
                Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                return false;
            }

            app = OfficeUtils.GetExcelInstance();
            // Zero marks a window state that has not been read yet, so the finally block restores
            // it only after it was saved.
            XlWindowState windowState = 0;

            try
            {
                if (!error && app != null)
                {
                    // Template generation

                    if (!File.Exists(fileName))
                    {
                        if (string.IsNullOrEmpty(fileName))
                        {
                            lastError = "No output template file defined.";
                            Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                            return false;
                        }

                        fileName = Path.Combine(Win32Helper.GetSPALocation(), fileName);
                        if (!File.Exists(fileName))
                        {
                            lastError = "Unable to locate template file " + fileName;
                            Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                            return false;
                        }

                    }
                    // Storing the full path in the field lets later calls find the file directly
                    // through the first File.Exists check.
                    fileName = Path.GetFullPath(fileName);
                    app.Visible = true;
                    Globals.Log.WriteLogLine(LogType.INFORMATION, "Opening template file: " + fileName);
                    ReportUtils reportUtils = new ReportUtils();
                    Workbook wb = reportUtils.OpenWorkbook (app, fileName);
                    // A null workbook with no error text is not treated as a failure; later steps
                    // work on app.ActiveWorkbook.
                    if (wb == null && !string.IsNullOrEmpty(reportUtils.LastError))
                    {
                        lastError = reportUtils.LastError;
                        Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                        return false;
                    }

                    // Computed even without an output directory, so FinalOutputs always gets a
                    // file name, even when only the open template was filled.
                    outputFileName = RendererCommon.GenerateUniqueFileName(fileName, outputDirectory, reportOutput.ReportName, null);

                    // With an output directory, the active workbook is saved as outputFileName,
                    // the template is closed without saving, and the copy is reopened. All later
                    // writes then go to the copy, and the template on disk stays unchanged. The
                    // results of the Try helpers are not checked.
                    if (!string.IsNullOrEmpty(outputDirectory))
                    {
                        // Save template file as the new output file
                        ExcelUtils.TrySaveCopyAs(app.ActiveWorkbook, outputFileName);
                        Globals.Log.WriteLogLine(LogType.INFORMATION, "Saving a copy as: " + outputFileName);

                        // Close the original template file
                        if (wb != null)
                        {
                            Globals.Log.WriteLogLine(LogType.INFORMATION, "Closing the template workbook: " + wb.Name);
                            ExcelUtils.TryCloseWorkbook(wb, false);
                        }

                        // Open the newly created file
                        Globals.Log.WriteLogLine(LogType.INFORMATION, "Trying to open final output workbook: " + outputFileName);
                        ExcelUtils.TryOpenWorkbook(app, outputFileName);
                    }

                    bool status = false;
                    // This check comes after the workbook is opened, so an empty report leaves
                    // that workbook open in Excel.
                    if (reportOutput.OutputItems.Count() == 0)
                    {
                        lastError = "No report items to generate";
                        Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                        return false;
                    }
                    
                    try
                    {
                        // The current state is saved before Excel is minimized while the cells are
                        // written. The finally block puts it back.
                        windowState = app.WindowState;
                        app.WindowState = XlWindowState.xlMinimized;
                        
                        // These are so much easier in Excel then in PowerPoint so we can make this
                        // renderer smarter than the PowerPoint one and actually work for different
                        // types of reports.

                        InternalReportType reportType;
                        // The type ID is mapped to an internal report type. Matrix and simple
                        // fillers get the project key; the comparison filler reads every project
                        // from the output items itself.
                        if (ReportTypeIds.ReportType.ContainsKey(reportOutput.ReportTypeId))
                        {
                            reportType = ReportTypeIds.ReportType[reportOutput.ReportTypeId];
                            switch (reportType)
                            {
                                case InternalReportType.Matrix:
                                    status = ProcessMatrixReport(app, reportOutput, key);
                                    break;
                                case InternalReportType.Simple:
                                    status = ProcessSimpleReport(app, outputCriteria, reportOutput, key);
                                    break;
                                case InternalReportType.Comparison:
                                    status = ProcessComparisonReport(app, reportOutput);
                                    break;
                                default:
                                    lastError = "Report type ID:"+ reportOutput.ReportTypeId + " is not supported by this output driver.";
                                    Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                                    return false;
                            }
                        }
                        else
                        {
                            lastError = "Report type ID:" + reportOutput.ReportTypeId + " is not supported by this output driver.";
                            Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                            return false;
                        }
                        if (!status)
                        {
                            return false;
                        }


                        // After filling, the tag sheet is renamed to a unique name based on "Main"
                        // and selected, so the workbook is left showing the report.
                        Worksheet wks = app.ActiveWorkbook.Sheets[sheetName] as Worksheet;
                        string uniqueName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Main");
                        wks.Name = uniqueName;

                        if (wks != null)
                        {
                            wks.Select(missing);
                        }

                        // Only the copy in the output directory is saved. Without a directory, the
                        // filled template stays open and unsaved.
                        if (!string.IsNullOrEmpty(outputDirectory))
                        {
                            app.ActiveWorkbook.Save();
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions raised while filling are recorded, not rethrown. Setting
                        // error makes ProcessReport return false after the finally block has run.
                        lastError = e.ToFormattedExceptionString();
                        error = true;
                    }

                    finally
                    {
                        // Runs on every exit from the inner try, including the early returns
                        // above, so the window state is restored whenever it was read.
                        if (windowState != 0)
                        {
                            app.WindowState = windowState;
                        }

                        app = null;
                    }

                }
                else
                {
                    lastError = "Error connecting to Microsoft Excel"; 
                    Globals.Log.WriteLogLine(LogType.ERROR, lastError);
                    error = true;
                }
            }
            catch (Exception e)
            {
                lastError = e.ToFormattedExceptionString();
                error = true;
            }

            // Excel is brought forward only when the whole process succeeded.
            if (!error)
            {
                OfficeUtils.ForceExcelToForeground(app);
            }
            return !error;
        }

        /// <summary>
        /// Compares sheet names with case-sensitive string equality. When none matches, it adds a
        /// worksheet where Excel places new sheets by default and gives it the requested name. A
        /// SheetName that matches no sheet therefore yields an empty sheet: the matrix and
        /// comparison fillers then fail for lack of axis tags, and the simple filler writes
        /// nothing.
        /// </summary>
        private Worksheet GetSheetByName(_Application app, string sheetName)
        {
            Worksheet wksSheet = null;
            foreach (Worksheet sheet in app.ActiveWorkbook.Worksheets)
            {
                if (sheet.Name == sheetName)
                {
                    wksSheet = sheet;
                    break;
                }
            }

            if (wksSheet == null)
            {
                wksSheet = app.ActiveWorkbook.Worksheets.Add(missing, missing, missing, missing) as Worksheet;
                wksSheet.Name = sheetName;
            }
            return wksSheet;

        }

        /// <summary>
        /// Builds a criteria-by-criteria matrix for one project key. It first scans the tag sheet
        /// for {x-axis}, {y-axis} and known report fields, then writes column headers, row headers,
        /// and in each crossing cell the number of tasks both criteria matched. It optionally links
        /// each cell to a task worksheet.
        /// </summary>
        private bool ProcessMatrixReport(_Application app, ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            bool error = false;
            try
            {
                Worksheet wksSheet = GetSheetByName(app, sheetName);
                char[] tokenizer = new char[] { '{', '}' };

                // Find all the tags
                int xcol = -1, yrow = -1, ycol = -1, xrow = -1;

                // A single pass both finds the axis anchors and replaces known field tags as they
                // are met.
                foreach (Range range in wksSheet.UsedRange)
                {
                    if (range.Value2 != null)
                    {
                        string val = range.Value2.ToString();
                        if (val.StartsWith("{") && val.EndsWith("}"))
                        {
                            val = val.Trim (tokenizer);
                            if (val.ToLower() == "x-axis")
                            {
                                xcol = range.Column;
                                yrow = range.Row;
                            }
                            if (val.ToLower() == "y-axis")
                            {
                                ycol = range.Column;
                                xrow = range.Row;
                            }
                            if (RendererCommon.IsKnownField(val.ToLower()))
                            {
                                range.Value2 = RendererCommon.GetSingleFieldText(val.ToLower(), InternalReportType.Matrix, reportOutput, key);
                            }
                        }
                        // The scan stops once all four coordinates are set. Field tags in cells
                        // visited after that point keep their text.
                        if (yrow > -1 && xcol > -1 && ycol > -1 && xrow > -1)
                        {
                            break;
                        }
                    }
                }

                // Do your own validation here
                if (yrow == -1 || xcol == -1 || ycol == -1 || xrow == -1)
                {
                    lastError = "For a matrix report the starting x and y axis must be defined.  The proper tags that must exist are {x-axis} and {y-axis}.";
                    return false;
                }

                #region Process tags
                // Items with a positive ColumnNumber form the columns and those with a positive
                // RowNumber form the rows, each sorted by that number. An item with both appears
                // on both axes; one with neither is left out.
                List<ReportOutputItem> xOutputItems = reportOutput.OutputItems.Where(p => p.ColumnNumber > 0).OrderBy(p => p.ColumnNumber).ToList();
                List<ReportOutputItem> yOutputItems = reportOutput.OutputItems.Where(p => p.RowNumber > 0).OrderBy(p => p.RowNumber).ToList();

                // Column headers go on the {x-axis} row, starting at its column. Row headers go in
                // the {y-axis} column, starting one row below the {x-axis} row; xrow is only
                // required to exist. For example, {x-axis} at C2 and {y-axis} at B3 put headers at
                // C2 and D2, row names at B3 and B4, and counts from C3 onward. The first header
                // and the first row name overwrite the anchor tags.
                int x = xcol;
                int y = yrow;

                // Write out column headers
                foreach (ReportOutputItem columnOutputItem in xOutputItems)
                {
                    Range xBounding = wksSheet.Cells[y, x] as Range;
                    xBounding.Value2 = columnOutputItem.Criteria.Name;
                    xBounding.Font.Bold = true;
                    // Each header column is auto-fitted right after its text is written.
                    xBounding.EntireColumn.AutoFit();
                    x++;
                }
                y++;

                // Write out row headers and create matrix
                foreach (ReportOutputItem rowOutputItem in yOutputItems)
                {
                    x = ycol;

                    Range yBounding = wksSheet.Cells[y, x] as Range;
                    yBounding.Value2 = rowOutputItem.Criteria.Name;
                    yBounding.Font.Bold = true;
                    yBounding.EntireColumn.AutoFit();

                    x++;

                    foreach (ReportOutputItem columnOutputItem in xOutputItems)
                    {
                        List<string> uniqueId = rowOutputItem.Score[key].MatchedIds.Where(v => columnOutputItem.Score[key].MatchedIds.Contains(v)).ToList();
                        // The count is the number of row tasks whose UniqueIdentifier also appears
                        // among the column's tasks. Row tasks A, B, C and column tasks B, C, D
                        // give 2. A row task whose identifier appears twice in the column list is
                        // counted twice, because the join yields one result per match.
                        List<TaskInformation> uniqueTasks = (from t in rowOutputItem.Score[key].MatchedTasks
                                                             join o in columnOutputItem.Score[key].MatchedTasks on t.UniqueIdentifier equals o.UniqueIdentifier
                                                             select t).ToList();

                        Range cell = wksSheet.Cells[y, x] as Range;
                        string Value2 = uniqueTasks.Count.ToString();
                        // The suffix is added when either criterion's score was changed by
                        // justification, giving text such as "2 (justified)".
                        if (rowOutputItem.Score[key].AffectedByJustification || columnOutputItem.Score[key].AffectedByJustification)
                        {
                            Value2 += " (justified)";
                        }

                        // jPair carries the row and column justified task lists. keyPair carries
                        // each criterion's justification field, or null when that criterion does
                        // not allow justification.
                        Pair<List<TaskInformation>, List<TaskInformation>> jPair = new Pair<List<TaskInformation>, List<TaskInformation>>
                            (rowOutputItem.Score[key].JustifiedTasks, columnOutputItem.Score[key].JustifiedTasks);
                        Pair<string, string> keyPair = new Pair<string, string>
                            (rowOutputItem.Criteria.AllowsJustification ? rowOutputItem.Criteria.JustificationField : null,
                            columnOutputItem.Criteria.AllowsJustification ? columnOutputItem.Criteria.JustificationField : null);

                        cell.Value2 = Value2;
                        // A task sheet is made when the intersection or either justified list is
                        // non-empty. It is named "row-column" from the two criteria names.
                        if (uniqueTasks.Count > 0 || jPair.First.Count > 0 || jPair.Second.Count > 0)
                        {
                            if (createTaskSheet)
                            {
                                Worksheet taskWorksheet = reportUtils.CreateExcelTaskWorksheet(app, uniqueTasks, null, rowOutputItem.Criteria.Name + "-" + columnOutputItem.Criteria.Name, null);
                                reportUtils.CreateExcelJustificationMatrixTable (taskWorksheet, jPair, keyPair, rowOutputItem.Criteria.Name + "-" + columnOutputItem.Criteria.Name);
                                // The sheet name is wrapped in single quotes so that names with
                                // spaces or dashes still resolve as a link target. The screen tip
                                // shows the task count and the visible text stays the cell value.
                                cell.Hyperlinks.Add(cell, "", "'" + taskWorksheet.Name + "'!A1", uniqueTasks.Count.ToString() + " tasks", Value2);
                            }
                        }
                        x++;
                    }
                    y++;
                }
                #endregion //Process tags
            }
            catch (Exception e)
            {
                lastError = e.ToFormattedExceptionString();
                return false;
            }

            return !error;

        }

        /// <summary>
        /// Builds a criteria-by-project table of raw scores across all projects. Project columns
        /// come from the first output item, and each row lists one criterion's scores whose
        /// CriteriaId equals its FilterId. It uses the same {x-axis} and {y-axis} anchors as the
        /// matrix report, and it optionally links each positive score to a task worksheet.
        /// </summary>
        private bool ProcessComparisonReport(_Application app, ReportOutput reportOutput)
        {
            try
            {
                    Worksheet wksSheet = GetSheetByName(app, sheetName);
                    char[] tokenizer = new char[] { '{', '}' };

                    // Find all the tags
                    int xcol = -1, yrow = -1, ycol = -1, xrow = -1;

                    foreach (Range range in wksSheet.UsedRange)
                    {
                        if (range.Value2 != null)
                        {
                            string val = range.Value2.ToString();
                            if (val.StartsWith("{") && val.EndsWith("}"))
                            {
                                // Lowered once here, so IsKnownField and GetSingleFieldText
                                // receive the lower-case name and a null project key.
                                val = val.Trim(tokenizer).ToLower();
                                if (val == "x-axis")
                                {
                                    xcol = range.Column;
                                    yrow = range.Row;
                                }
                                if (val == "y-axis")
                                {
                                    ycol = range.Column;
                                    xrow = range.Row;
                                }
                                if (RendererCommon.IsKnownField(val))
                                {
                                    range.Value2 = RendererCommon.GetSingleFieldText(val.ToLower(), InternalReportType.Comparison, reportOutput, null);
                                }

                            }
                            if (yrow > -1 && xcol > -1 && ycol > -1 && xrow > -1)
                            {
                                break;
                            }
                        }
                    }

                    // Do your own validation here
                    if (yrow == -1 || xcol == -1 || ycol == -1 || xrow == -1)
                    {
                        lastError = "For a comparison report the starting x and y axis must be defined.  The proper tags that must exist are {x-axis} and {y-axis}.";
                        return false;
                    }
                    // Also checked here because OutputItems[0] below requires at least one item.
                    if (reportOutput.OutputItems.Count() == 0)
                    {
                        lastError = "No report items to generate";
                        return false;
                    }
                    #region Process tags
                    int x = xcol;
                    int y = yrow;

                    // Write out column headers
                    foreach (var key in reportOutput.OutputItems[0].FullScoresByProject.Keys)
                    {
                        string ProjectName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true);
                        Range xBounding = wksSheet.Cells[y, x] as Range;
                        xBounding.Value2 = ProjectName;
                        xBounding.Font.Bold = true;
                        x++;
                    }
                    y++;

                    // Write out row headers and create matrix
                    foreach (ReportOutputItem rowOutputItem in reportOutput.OutputItems)
                    {
                        // x starts at the {y-axis} column and is incremented before each value is
                        // written, so the first value lands one column to the right of the row
                        // name. Columns advance once per matching score, so the column a project's
                        // value lands in depends on how many matching scores the earlier projects
                        // produced.
                        x = ycol;

                        Range yBounding = wksSheet.Cells[y, x] as Range;
                        yBounding.Value2 = rowOutputItem.Criteria.Name;
                        yBounding.Font.Bold = true;

                        foreach (var key in reportOutput.OutputItems[0].FullScoresByProject.Keys)
                        {
                            List<Score> scores = rowOutputItem.FullScoresByProject[key];
                            foreach (Score score in scores)
                            {

                                // Make sure that the actual criteria ID matches the context sensitive criteria ID that was run.
                                if (score.CriteriaId == rowOutputItem.Criteria.FilterId)
                                {
                                    x++;
                                    // "f1" gives one decimal in the current culture, so a raw
                                    // score of 3 is written as "3.0", or "3,0" under a
                                    // comma-decimal culture.
                                    string val = score.Raw.ToString("f1");
                                    if (score.AffectedByJustification)
                                    {
                                        val += " (justified)";
                                    }
                                    yBounding = wksSheet.Cells[y, x] as Range;
                                    yBounding.Value2 = val;

                                    // The task sheet is named "project-criterion" and gets both
                                    // the matched and the justified tasks, with the criterion's
                                    // justification field.
                                    if (score.Raw > 0 || score.Justified > 0)
                                    {
                                        if (createTaskSheet)
                                        {
                                            string ProjectName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true);
                                            string worksheetName = ProjectName + "-" + rowOutputItem.Criteria.Name;
                                            Worksheet taskWorksheet = reportUtils.CreateExcelTaskWorksheet(app, score.MatchedTasks, score.JustifiedTasks, worksheetName, rowOutputItem.Criteria.JustificationField);
                                            yBounding.Hyperlinks.Add(yBounding, "", "'" + taskWorksheet.Name + "'!A1", score.Raw.ToString("f1"), val);
                                        }
                                    }

                                }
                            }
                        }
                        y++;
                    }
                    // Activates the filled sheet so that it is the one shown.
                    wksSheet.Activate();
                    #endregion //Process tags
                }
                catch (Exception e)
                {
                    lastError = e.ToFormattedExceptionString();
                    return false;
                }

            return true;
        }


        /// <summary>
        /// Replaces tags on the tag sheet for one project key. A dotted tag such as
        /// {criterion.field} is filled from that criterion's output item. The first undotted tag
        /// naming a table field expands its whole row into one row per output item. Any other
        /// undotted tag gets report-level text.
        /// </summary>
        private bool ProcessSimpleReport(_Application app, Dictionary<string, ReportOutputItem> outputCriteria, ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            char[] tokenizer = new char[] { '{', '}' };
            bool error = false;
            bool outputItemsProcessed = false;

            try
            {
                Worksheet wksSheet = GetSheetByName(app, sheetName);
                foreach (Range range in wksSheet.UsedRange)
                {
                    if (range.Value2 != null)
                    {
                        string val = range.Value2.ToString();
                        if (val.StartsWith ("{") && val.EndsWith("}"))
                        {
                            // The tag is split at the first dot: "{Bugs.count}" gives criteriaName
                            // "Bugs" and fieldName "count", lowered before lookup. The dictionary
                            // lookup is case-sensitive, and a tag naming an unknown criterion is
                            // left as it is.
                            int dot = val.IndexOf(".");
                            if (dot > -1)
                            {
                                // Object
                                string criteriaName = val.Substring(0, dot).Trim (tokenizer);
                                string fieldName = val.Substring(dot+1, val.Length-dot-1).Trim(tokenizer);

                                if (outputCriteria.ContainsKey (criteriaName))
                                {
                                    ReportOutputItem outputItem = outputCriteria[criteriaName];

                                    // criteriaName.count or criteriaName.threshold1
                                    range.Value2 = RendererCommon.GetFieldText(fieldName.ToLower(), InternalReportType.Simple, outputItem, key);
                                }
                            }
                            else
                            {
                                // Field (not object)
                                bool accepted = false;
                                // These seven names, matched without regard to case, mark a row as
                                // the table template.
                                switch (val.Trim(tokenizer).ToLower())
                                {
                                    case "name":
                                        accepted = true;
                                        break;
                                    case "description":
                                        accepted = true;
                                        break;
                                    case "count":
                                        accepted = true;
                                        break;
                                    case "threshold1":
                                        accepted = true;
                                        break;
                                    case "threshold2":
                                        accepted = true;
                                        break;
                                    case "gradetype":
                                        accepted = true;
                                        break;
                                    case "score":
                                        accepted = true;
                                        break;
                                }



                                // Only the first accepted tag expands the table. Accepted tags met
                                // later, after the table has been built, fall through to the
                                // report-level branch below.
                                if (accepted && outputItemsProcessed == false)
                                {
                                    outputItemsProcessed = true;
                                    // {name} - output the entire table
                                    List<string> columns = new List<string>();

                                    int outputCol = -1;
                                    int firstRow = -1;
                                    int destinationRow = -1;

                                    System.Threading.Thread currentThread = System.Threading.Thread.CurrentThread;
                                    System.Globalization.CultureInfo culture = currentThread.CurrentCulture;
                                    // The thread culture is switched to en-US while table values
                                    // are produced, so any culture-dependent formatting on this
                                    // thread uses en-US. It is restored after the table is
                                    // written.
                                    currentThread.CurrentCulture = new CultureInfo("en-US"); 

                                    // The table uses the whole row of the triggering cell. Every
                                    // brace tag in that row becomes a column, in the order the
                                    // row's cells are listed.
                                    firstRow = range.Row;
                                    Range row = (wksSheet.Cells[firstRow, 1] as Range);
                                    row = row.EntireRow;
                                    // The broken UsedRange property returns bogus start,end range
                                    // information for the worksheet, so it would iterate across the
                                    // ENTIRE used area of the original excel content.
                                    //
                                    // The Cells collection, suprisingly referenced on the "Range",
                                    // is the actual collection of cells that exists on the
                                    // row.

                                    foreach (Range columnRange in row.Cells)
                                    {
                                        if (columnRange.Value2 != null)
                                        {
                                            string val2 = columnRange.Value2.ToString();
                                            if (!string.IsNullOrEmpty(val2) && val2.StartsWith("{") && val2.EndsWith("}"))
                                            {
                                                // Values are written from the first tag column
                                                // onward, one column per collected tag, so the tags
                                                // must be in adjacent columns. Tags in C5 and E5
                                                // would put the second value in D5.
                                                if (outputCol == -1)
                                                {
                                                    outputCol = columnRange.Column;
                                                }

                                                string field = val2.Trim(tokenizer);
                                                columns.Add(field);
                                            }
                                        }
                                    }

                                    // copyRow starts on the template row. After each item it is
                                    // filled, copied whole, moved down one row, and overwritten
                                    // with the paste, so the next item starts from a copy that
                                    // keeps the template formatting.
                                    Range copyRow = row;

                                    foreach (ReportOutputItem outputItem in reportOutput.OutputItems.OrderBy (p => p.SortOrder))
                                    {
                                        int columnTracker = outputCol;
                                        foreach (string column in columns)
                                        {
                                            Range cell = copyRow.Cells[1, columnTracker] as Range;
                                            string value = RendererCommon.GetFieldText(column, InternalReportType.Simple, outputItem, key);
                                            cell.Value2 = value;

                                            // Matches only a tag written exactly as {Name},
                                            // because the column names keep their original letter
                                            // case.
                                            if (createTaskSheet && column == "Name")
                                            {
                                                Score score = outputItem.Score[key];
                                                if (score.Raw > 0 || score.Justified > 0)
                                                {
                                                    if (createTaskSheet)
                                                    {
                                                        Worksheet taskWorksheet = reportUtils.CreateExcelTaskWorksheet(app, score.MatchedTasks, score.JustifiedTasks, outputItem.Criteria.Name, outputItem.Criteria.JustificationField);
                                                        cell.Hyperlinks.Add(cell, "", "'" + taskWorksheet.Name + "'!A1", score.MatchedTasks.Count.ToString() + " tasks", value);
                                                    }
                                                }
                                            }
                                            columnTracker++;
                                        }
                                        // With three items, rows r, r+1 and r+2 hold the data, and
                                        // the copy pasted into r+3 is the extra row deleted after
                                        // the loop.
                                        copyRow.EntireRow.Copy(missing);
                                        copyRow = copyRow.get_Offset(1, 0);

                                        copyRow.PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, missing, missing);
                                    }

                                    // remove the last blank row
                                    copyRow.Delete(missing);
                                    // Restores the culture that was saved before the table was
                                    // written.
                                    currentThread.CurrentCulture = culture;
                                }
                                else
                                {
                                    // Not an object and not a report level field, merely a name
                                    string name = val.Substring(dot + 1, val.Length - dot - 1).Trim(tokenizer);
                                    // dot is -1 in this branch, so the Substring above starts at 0
                                    // and keeps the whole tag. For example, "{Title}" becomes
                                    // "title" and is filled with report-level text without an
                                    // output item.
                                    range.Value2 = RendererCommon.GetSingleFieldText(name.ToLower(), InternalReportType.Simple, null, key);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are recorded in lastError and returned as false, not thrown.
                error = true;
                lastError = e.ToFormattedExceptionString();
            }
            return !error;
        }



        /// <summary>
        /// Always returns null; every output this renderer creates sets HasOutputDisplay to false.
        /// </summary>
        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        { return null; }

        /// <summary>
        /// Shows a previously rendered file in Excel. It fails when the file no longer exists,
        /// Excel is missing, or Excel cannot be reached. If the active workbook already is that
        /// file, it is only reactivated; otherwise the file is opened.
        /// </summary>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            bool status = true;
            if (!File.Exists(outputDefinition.OutputFileName))
            {
                lastError = RendererCommon.ReturnOutputFileNotFoundError(outputDefinition.OutputFileName);
                return false;
            }

            if (!OfficeUtils.IsExcelInstalled())
            {
                lastError = "Could not find an Excel installation";
                return false;
            }
            app = OfficeUtils.GetExcelInstance();

            if (app == null)
            {
                lastError = "Error connecting to Microsoft Excel";
                return false;
            }

            // There's a bug in Excel 2007 for Excel.Workbook. In the standard collection of
            // workbooks, they cast it to _workbook instead of Workbook, Excel.Workbook.Standard
            // returns a _workbook not an Excel.Workbook.
            Worksheet wks = null;
            Microsoft.Office.Interop.Excel.Workbook wkb = null;
            try
            {
                wkb = app.ActiveWorkbook as Microsoft.Office.Interop.Excel.Workbook;
                wks = (wkb.ActiveSheet as Worksheet);
            }
            catch (Exception)
            {
                // Nothing to do, the beginning template may exist without a workbook on the activesheet.
            }

            bool resetRange = false;
            // File paths are compared without regard to case. When the output is already active,
            // its active sheet is shown with A1 selected instead of opening the file a second
            // time.
            if (wkb != null && wks != null && wkb.FullName.ToLower() == outputDefinition.OutputFileName.ToLower())
            {
                app.Visible = true;
                wks.Activate();
                Range range = wks.Cells[1, 1] as Range;
                range.Select();
                resetRange = true;
            }

            bool openedSuccessfully = true;
            if (!resetRange)
            { 
                // Failure to open is detected only through ExcelUtils.LastError being non-empty
                // after the call.
                ExcelUtils.TryOpenWorkbook(app, outputDefinition.OutputFileName);

                if (!string.IsNullOrEmpty(ExcelUtils.LastError))
                {
                    lastError = ExcelUtils.LastError;
                    openedSuccessfully = false;
                    status = false;
                }
            }
            if (openedSuccessfully)
            {
                app.Visible = true;
                OfficeUtils.ForceExcelToForeground(app);
            }
            return status;
        }

        public bool HasDefaultSettings
        {
            get { return true; }
        }

        /// <summary>
        /// Report IDs without a bundled template get an empty TemplateFile, which ProcessReport
        /// then rejects as undefined.
        /// </summary>
        public Dictionary<string, string> GetDefaultSettings(string reportId)
        {
            // The reportId is the ReportTypeId which is used to create the nice 
            // default templates that we create and ship with the product
            return new Dictionary<string, string>()
            {
                {"TemplateFile", GetDefaultTemplate(reportId)},
                {"OutputDirectory", Win32Helper.GetSPADocumentOutputLocation()},
                {"SheetName", "Sheet1"},
                {"CreateTaskSheets", true.ToString()}
            };
        }

        /// <summary>
        /// Maps the three known report type IDs to bundled .xls templates under the install folder,
        /// and any other ID to an empty string.
        /// </summary>
        private string GetDefaultTemplate(string reportId)
        { 
            string file = "";
            if (reportId == ReportTypeIds.SimpleListId)
            {
                file = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Simple List\\Excel\\Excel-Simple-Report-Template.xls");
            }
            else if (reportId == ReportTypeIds.MatrixId)
            {
                file = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Matrix\\Excel\\Excel-Matrix-Report-Template.xls");
            }
            else if (reportId == ReportTypeIds.ComparisonId)
            {
                file = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Comparison\\Excel\\Excel-Comparison-Report-Template.xls");
            }
            return file;
        }

        private List<OutputDefinition> finalOutputs = null;
        /// <summary>
        /// Created on first access. Nothing in this class clears it, so entries from every
        /// RenderOutput call on the same instance build up here.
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
