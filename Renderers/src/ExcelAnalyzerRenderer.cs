/*
 * Builds an Excel scorecard of the Analyzer results. RenderOutput walks each project key and calls
 * ProduceScoresheet, which attaches to a running Excel or starts one, adds a workbook and a main
 * sheet, writes a header row through SetupColumnHeaders, then writes one row per report item in
 * SortOrder from CreateReportItemCells. LoadSettings fills the option fields from the string
 * dictionary that Initialize or ShowCustomSettingsForm receives. Those fields decide which
 * optional columns the header and the rows contain, so both methods must add columns under the
 * same flags and in the same order. The Excel instance stays in a field so DoOutputFile can bring
 * it forward later, and each rendered key is recorded in FinalOutputs for the UI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.OfficeHelpers;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataFormats = System.Windows.DataFormats;
using DataObject = System.Windows.DataObject;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventArgs = System.Windows.DragEventArgs;
using MessageBox = System.Windows.MessageBox;
using ExcelAnalyzerTable = Reports.ExcelAnalyzerTable;

namespace Renderers
{
    /// <summary>
    /// Generates a report that demonstrates the Analyser's rating for the schedule
    /// </summary>
    public class ExcelAnalyzerRenderer : IOutputRenderer
    {
        // data
        private ReportOutput reportOutput;
        /// <summary>
        /// Excel instance from the last ProduceScoresheet call; DoOutputFile needs it to still be
        /// set and to still have an open workbook.
        /// </summary>
        private Application app;
        private List<OutputDefinition> finalOutputs;

        /// <summary>
        /// Header cells of the current sheet; SetupColumnHeaders clears and refills it on each
        /// call.
        /// </summary>
        private List<ExcelCellInformation> columnInformation = new List<ExcelCellInformation>();

        //settings
        private bool createTaskSheet = true;
        /// <summary>
        /// These option fields, like createTaskSheet above, start true to match GetDefaultSettings;
        /// LoadSettings replaces only those whose keys are present in the dictionary it gets.
        /// </summary>
        private bool includeCriteriaDescriptions = true;
        private bool colorCells = true;
        private bool boldRedTasks = true;
        private bool includeMatchingTaskIds = true;
        /// <summary>
        /// ProduceScoresheet also forces this to false when the report has justification disabled,
        /// and the change stays on this instance until settings are loaded again.
        /// </summary>
        private bool includeJustifiedTaskIds = true;

        // spa colors
        private Color greenForeground = Color.FromArgb(0, 97, 0);
        /// <summary>
        /// Foreground and background pairs for the three score bands. The background values also
        /// act as band keys in GetRangeText and in the red-score checks, so the three must stay
        /// distinct or one band would match another's case.
        /// </summary>
        private Color greenBackground = Color.FromArgb(198, 239, 206);

        private Color yellowForeground = Color.FromArgb(156, 101, 0);
        private Color yellowBackground = Color.FromArgb(255, 235, 156);

        private Color redForeground = Color.FromArgb(156, 0, 6);
        private Color redBackground = Color.FromArgb(255, 199, 206);

        /// <summary>
        /// Passed for optional COM parameters so Excel applies its own defaults for them.
        /// </summary>
        private object missing = Type.Missing;

        private ReportUtils reportUtils = new ReportUtils();
        /// <summary>
        /// Message for the most recent failure; callers read it through LastError after a method
        /// returns false.
        /// </summary>
        private string lastError = "";
		
        #region IOutputREnderer members
        
        public event OutputRequestDelegate OutputRequest;
        public string LastError { get { return lastError; } }
        public string Id { get {	return "{19400320-6CD8-41a6-B720-46D93CD36491}"; } }
        public string RendererName { get { return "Analyzer Scorecard (Excel)"; } }
        public string Author { get { return Globals.Author; } }
        public string Company { get { return Globals.Author; } }
        public string Version { get { return Globals.Version; } }
        public bool RequiresOutput { get { return false; } }
        public string ImageFileName { get { return "Excel-64.png"; } }
        public string SmallImageFileName { get { return "excel.png"; } }
        public bool HasCustomSettings { get { return true; } }
        /// <summary>
        /// Copy and print are reported as unsupported, which is why DoCopy and DoPrint below do
        /// nothing.
        /// </summary>
        public bool CanCopy { get { return false; } }
        public bool CanPrint { get { return false; } }
        public void DoCopy() { }
        public void DoPrint() {}

        /// <summary>
        /// Loads the stored values first so the dialog opens with the current options. All six keys
        /// are written back only when the dialog returns true, so cancel or close leaves settings
        /// unchanged, and the method returns true either way. Values are stored with bool.ToString,
        /// e.g. "True", which Convert.ToBoolean in LoadSettings reads back.
        /// </summary>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            LoadSettings(settings);
            
            ExcelAnalyzerTable form = new ExcelAnalyzerTable();
            form.BoldRedTasks = boldRedTasks;
            form.CreateTaskSheet = createTaskSheet;
            form.IncludeCriteriaDescriptions = includeCriteriaDescriptions;
            form.ColorCells = colorCells;
            form.IncludeMatchingTaskIds = includeMatchingTaskIds;
            form.IncludeJustifiedTaskIds = includeJustifiedTaskIds;
            
            bool? shouldSave = form.ShowDialog();
            // GetValueOrDefault is false for a null result, so this branch runs only on an
            // explicit true.
            if (shouldSave.GetValueOrDefault() && shouldSave.HasValue)
            {
                settings["BoldRedTasks"] = form.BoldRedTasks.ToString();
                settings["CreateTaskSheet"] = form.CreateTaskSheet.ToString();
                settings["ColorCells"] = form.ColorCells.ToString();
                settings["IncludeCriteriaDescriptions"] = form.IncludeCriteriaDescriptions.ToString();
                settings["IncludeMatchingTaskIds"] = form.IncludeMatchingTaskIds.ToString();
                settings["IncludeJustifiedTaskIds"] = form.IncludeJustifiedTaskIds.ToString();
            }
            return true;
        }

        public bool HasDefaultSettings { get { return true; } }

        /// <summary>
        /// Returns the same six keys that LoadSettings reads, all switched on; the reportId
        /// argument does not change the result.
        /// </summary>
        public Dictionary<string, string> GetDefaultSettings(string reportId)
        {
            return new Dictionary<string, string>()
                       {
                           {"BoldRedTasks", true.ToString()},
                           {"CreateTaskSheet", true.ToString()},
                           {"ColorCells", true.ToString()},
                           {"IncludeCriteriaDescriptions", true.ToString()},
                           {"IncludeMatchingTaskIds", true.ToString()},
                           {"IncludeJustifiedTaskIds", true.ToString()},
                       };
        }

        /// <summary>
        /// Only copies settings into the option fields. A key holding text that Convert.ToBoolean
        /// cannot parse throws a FormatException out of this call.
        /// </summary>
        public bool Initialize(Dictionary<string,string> settings)
        {
            LoadSettings(settings);
            return true;
        }

        /// <summary>
        /// Produces one scorecard per project key. An empty OutputItems fails at once with a
        /// message. When ProduceScoresheet fails for a key, the method returns false straight away
        /// with lastError as that call set it, and keys already done keep their FinalOutputs
        /// entries. Exceptions thrown elsewhere in the loop are caught and formatted into
        /// lastError.
        /// </summary>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalReportInformation)
        {
            if (reportOutput.OutputItems.Count() == 0)
            {
                lastError = "No report items to generate";
                return false;
            }

            bool success = true;
            try
            {
                foreach (var taskKey in reportOutput.ProjectKeys)
                {
                    if (ProduceScoresheet(reportOutput, taskKey) == false)
                        return false;
                   
                    // setup the final output definition that the UI can use
                    finalReportInformation.FileName = "internal";
                    // Each successful key appends an entry here. "internal" stands as the file
                    // name because DoOutputFile ignores it and only shows the Excel window.
                    FinalOutputs.Add(new OutputDefinition()
                    {
                        HasOutputFile = true,
                        DisplayName = ReportUtils.GetDisplayName(taskKey.TaskProviderId, taskKey.ProjectItemData, false),
                        ProjectItem = taskKey.ProjectItem,
                        HasOutputDisplay = false,
                        OutputFileName = "internal"
                    });
                }
            }
            catch (Exception ex)
            {
                lastError = ex.ToFormattedExceptionString();
                success = false;
            }
            return success;
           
        }

        /// <summary>
        /// Builds one scorecard in Excel for the given project key. Returns false with lastError
        /// set when Excel is not installed, cannot be reached or started, or any step throws. If an
        /// Excel instance was obtained, the finally block passes it to ForceExcelToForeground even
        /// after a failure, so a partly filled workbook can still appear.
        /// </summary>
        private bool ProduceScoresheet(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // This must run before SetupColumnHeaders so that the header and the rows both drop
            // the justified-ids column together.
            if(reportOutput.IsJustificationEnabled() == false)
            {
                includeJustifiedTaskIds = false;
            }

            bool failed = false;

            if (SPAInternal.OfficeUtils.IsExcelInstalled() == false)
            {
                this.lastError = "Could not find an Excel installation";
                return false;
            }

            try
            {
                // ToDictionary throws an ArgumentException when two items share a criteria name;
                // the catch below records it and the sheet fails.
                Dictionary<string, ReportOutputItem> reportOutputItems =
                    reportOutput.OutputItems.ToDictionary(p => p.Criteria.Name, p => p);

                app = null;
                try
                {
                    // Reuses an Excel that is already running. The exception raised when none is
                    // registered is swallowed so the code can fall back to starting one.
                    app = Marshal.GetActiveObject("Excel.Application") as Application;
                }
                catch(Exception)
                {
                }

                if(app == null)
                {
                    try
                    {
                        // Starts a new Excel through COM; a failure here is recorded and the sheet
                        // work is skipped.
                        app = new ApplicationClass();     
                    }
                    catch (Exception exception)
                    {
                        lastError = exception.ToFormattedExceptionString();
                        failed = true;
                    }
                }

                if (!failed && app != null)
                {
                    // With no workbook open, a blank workbook is added before the report workbook,
                    // so a freshly started Excel ends up with two.
                    if(app.ActiveWorkbook == null)
                    {
                        app.Workbooks.Add();
                    }

                    Workbook workbook = app.Workbooks.Add();

                    // Activated so the ActiveWorkbook calls below address the report workbook
                    // rather than whichever one the user had in front.
                    workbook.Activate();

                    // Sheets.Add with every argument missing adds a worksheet to the active
                    // workbook; GetUniqueTaskSheetName then picks a name based on "Main" that is
                    // not yet taken in that workbook.
                    Worksheet worksheet = app.ActiveWorkbook.Sheets.Add(missing, missing, missing, missing) as Worksheet;
                    string worksheetName = ReportUtils.GetUniqueTaskSheetName(app.ActiveWorkbook, "Main");
                    
                    worksheet.Name = worksheetName;
                    // Kept minimized while cells are written; the finally block later calls
                    // ForceExcelToForeground on the same instance.
                    app.WindowState = XlWindowState.xlMinimized;
                    SetupColumnHeaders(worksheet);

                    // rows start at 2 due to headers
                    int row = 2;
                    // rowCount numbers the items for the "#" column, while row tracks the sheet
                    // row. For example, the third item lands on row 4 with "#" 3.
                    int rowCount = 1;
                    foreach (ReportOutputItem reportOutputItem in reportOutput.OutputItems.OrderBy(p=>p.SortOrder))
                    {
                        List<ExcelCellInformation> reportCells = CreateReportItemCells(reportOutputItem, key);
                        // The number cell goes first because the header row also starts with "#",
                        // which keeps data and headers aligned.
                        reportCells.Insert(0, new ExcelCellInformation(){Bold = false, CellText = rowCount.ToString(), BackgroundColor = null });
                        
                        for (int column = 1; column <= reportCells.Count; column++)
                        {
                            ExcelCellInformation reportCell = reportCells[column - 1];
                            ExcelHelpers.SetCell(worksheet, row, column, reportCell);

                            // Only the "#" cell gets a link, and only for items with any matched
                            // (Raw) or justified tasks. Items with zero of both get no task sheet.
                            if(column == 1 && createTaskSheet)
                            {
                                if (reportOutputItem.Score[key].Raw > 0 || reportOutputItem.Score[key].Justified > 0)
                                {
                                    Worksheet taskWorksheet =
                                        reportUtils.CreateExcelTaskWorksheet(app,
                                                                             reportOutputItem.Score[key].MatchedTasks,
                                                                             reportOutputItem.Score[key].JustifiedTasks,
                                                                             reportOutputItem.Criteria.Name,
                                                                             reportOutputItem.Criteria.
                                                                                 JustificationField);

                                    Range range = worksheet.Cells[row, column] as Range;
                                    // Internal link to cell A1 of the new task sheet; the sheet
                                    // name is wrapped in single quotes so names with spaces still
                                    // resolve.
                                    range.Hyperlinks.Add(range, "", "'" + taskWorksheet.Name + "'!A1", "", "");
                                }
                            }
                        }

                        row++;
                        rowCount++;
                    }

                    // Turns the used range, with its header row (xlYes), into an Excel table. No
                    // row writes a cell under the "Notes" header, so that column is empty inside
                    // the table.
                    worksheet.ListObjects.Add(XlListObjectSourceType.xlSrcRange, worksheet.UsedRange, missing,
                                            XlYesNoGuess.xlYes, missing);
                    worksheet.Activate();
                }
                else
                {
                    failed = true;
                }
            }
            catch (Exception exception)
            {
                lastError = exception.ToFormattedExceptionString();
                failed = true;
            }
            finally
            {
                // Runs after success and failure alike, whenever an Excel instance was obtained.
                if (app != null)
                {
                    SPAInternal.OfficeUtils.ForceExcelToForeground(app);
                }
            }
            
            return !failed;
        }

        /// <summary>
        /// Creates an output display for an output definition.
        /// </summary>
        /// <param name="outputDefinition"></param>
        /// <returns></returns>
        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            return null;
        }

        /// <summary>
        /// Ignores the definition passed in and only tries to show the Excel window kept from
        /// rendering. If app is null or has no active workbook, it fails with a message. Any
        /// exception from the COM calls is caught into lastError.
        /// </summary>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            bool failed = false;
            try
            {
                if(app != null && app.ActiveWorkbook != null)
                    SPAInternal.OfficeUtils.ForceExcelToForeground(app);
                else
                {
                    lastError = "Excel is no longer available.  You may have already closed Excel.";
                    return false;
                }
            }
            catch (Exception exception)
            {
                lastError = exception.ToFormattedExceptionString();
                failed = true;
            }

            return !failed;
        }

        #endregion

        /// <summary>
        /// Copies each known key into its option field with Convert.ToBoolean. A missing key leaves
        /// its field as it was, so field defaults or values from an earlier call carry over. The
        /// key string in each TryGetValue, not the name of the local it writes into, decides which
        /// field is set.
        /// </summary>
        private void LoadSettings(Dictionary<string, string> settings)
        {
            string val = "";
            string longestAccumulatedCalendarDaysString = "";
            string allowNeighboringWorkWeekString = "";
            string workdaysPerWeekString = "";
            string calculateNumberOfTasksString = "";
            string writePercentagesString = "";

            if (settings.TryGetValue("CreateTaskSheet", out val))
            {
                createTaskSheet = Convert.ToBoolean(val);
            }

            if (settings.TryGetValue("ColorCells", out allowNeighboringWorkWeekString))
            {
                colorCells = Convert.ToBoolean(allowNeighboringWorkWeekString);
            }

            if (settings.TryGetValue("IncludeCriteriaDescriptions", out longestAccumulatedCalendarDaysString))
            {
                includeCriteriaDescriptions = Convert.ToBoolean(longestAccumulatedCalendarDaysString);
            }

            if (settings.TryGetValue("BoldRedTasks", out workdaysPerWeekString))
            {
                boldRedTasks = Convert.ToBoolean(workdaysPerWeekString);
            }

            if (settings.TryGetValue("IncludeMatchingTaskIds", out calculateNumberOfTasksString))
            {
                includeMatchingTaskIds = Convert.ToBoolean(calculateNumberOfTasksString);
            }

            if (settings.TryGetValue("IncludeJustifiedTaskIds", out writePercentagesString))
            {
                includeJustifiedTaskIds = Convert.ToBoolean(writePercentagesString);
            }
        }

        /// <summary>
        /// Creates report cel
        /// </summary>
        /// <param name="reportOutputItem"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private List<ExcelCellInformation> CreateReportItemCells(ReportOutputItem reportOutputItem, ExtractedTaskInformation key)
        {
            // Returns the data cells for one row, in header order after "#": name, optional
            // description, score, task count, green, yellow and red ranges, then optional matching
            // ids and justified ids. Any change to this order or its flags must be mirrored in
            // SetupColumnHeaders.
            List<ExcelCellInformation> cells = new List<ExcelCellInformation>();

            // GetScoreColor yields a plain band color, which is mapped below to this renderer's
            // background and text pair. A color matching none of the three keeps the returned
            // value, with red text.
            Color scoreColor = ScoringHelper.GetScoreColor(reportOutputItem.Criteria, reportOutputItem.Score[key]);
            
            Color scoreColorForeground = this.redForeground;

            if(scoreColor == System.Drawing.Color.Red)
            {
                scoreColor = redBackground;
                scoreColorForeground = this.redForeground;
            }
            else if(scoreColor == System.Drawing.Color.Yellow)
            {
                scoreColor = yellowBackground;
                scoreColorForeground = this.yellowForeground;    
            }
            else if(scoreColor == System.Drawing.Color.Green)
            {
                scoreColor = greenBackground;
                scoreColorForeground = this.greenForeground;    
            }

            // The name is bold whenever the band is red, whatever the boldRedTasks option says.
            cells.Add(new ExcelCellInformation()
                          {
                              CellText = reportOutputItem.Criteria.Name,
                              Bold = (scoreColor == redBackground)
                          });

            if(includeCriteriaDescriptions)
                cells.Add(new ExcelCellInformation()
                              {
                                  CellText = reportOutputItem.Criteria.Description,
                                  Bold = false
                              });

            // your score column
            string scoreText = ScoringHelper.GetScoringValue(reportOutputItem.Criteria, reportOutputItem.Score[key]).ToString("f2");
            // Formatted with two decimals before any suffix: 87.5 becomes "87.50", or "87.50%" for
            // a percent criterion.
            if (reportOutputItem.Criteria.ScoreType == ScoreType.Percent)
                scoreText += "%";

            ExcelCellInformation.HAlignment halignment =
                ExcelCellInformation.HAlignment.hAlignGeneral;

            // When justification counts toward scoring and at least one task is justified, a
            // second line is appended and the alignment changes, giving e.g. "87.50%\n(justified)"
            // centred across the selection.
            if(reportOutputItem.Criteria.JustificationAffectsScoring)
            {
                if(reportOutputItem.Score[key].Justified > 0)
                {
                    scoreText += "\n(justified)";
                    halignment = ExcelCellInformation.HAlignment.hAlignCenterAcrossSelection;
                }
            }

            ExcelCellInformation cell = new ExcelCellInformation()
                          {
                              CellText = scoreText,
                              BackgroundColor = scoreColor,
                              ForegroundColor = scoreColorForeground,
                              Bold = false,
                              HorizontalAlignment = halignment
                          };
            // The score cell turns bold only when colorCells and boldRedTasks are both on and the
            // band is red.
            if (colorCells)
            {
                cell.BackgroundColor = scoreColor;
                if (boldRedTasks && scoreColor == redBackground)
                {
                    cell.Bold = true;
                }
            }

            cells.Add(cell);

            // number of tasks
            cells.Add(new ExcelCellInformation()
                          {
                              CellText = reportOutputItem.Score[key].Matched.ToString()
                          });

            // green, yellow, red text columns
            cells.Add(new ExcelCellInformation()
                          {
                              CellText = GetRangeText(reportOutputItem.Criteria, this.greenBackground)
                          });
            cells.Add(new ExcelCellInformation()
                          {
                              CellText = GetRangeText(reportOutputItem.Criteria, this.yellowBackground)
                          });

            cells.Add(new ExcelCellInformation()
                          {
                              CellText = GetRangeText(reportOutputItem.Criteria, this.redBackground)
                          });

            if (includeMatchingTaskIds)
            {
                // Each id keeps only the part after its first '|', so "3|125" gives "125"; ids
                // without '|' are used whole. An empty list shows "None".
                string ids = string.Join(", ", reportOutputItem.Score[key].MatchedIds.ConvertAll(p =>
                                                                                                 {
                                                                                                     int i = p.IndexOf("|");
                                                                                                     if (i != -1)
                                                                                                     {
                                                                                                         return
                                                                                                             p.Substring(
                                                                                                                 i + 1,
                                                                                                                 p.Length -
                                                                                                                 i - 1);
                                                                                                     }
                                                                                                     return p;
                                                                                                 }).ToArray());

                cells.Add(new ExcelCellInformation()
                {
                    CellText = ids.Equals(String.Empty) ? "None" : ids
                });
            }

            if (includeJustifiedTaskIds)
            {
                // Same id trimming and "None" fallback as for the matched ids above.
                string ids = string.Join(", ", reportOutputItem.Score[key].JustifiedIds.ConvertAll(p =>
                {
                    int i = p.IndexOf("|");
                    if (i != -1)
                    {
                        return
                            p.Substring(
                                i + 1,
                                p.Length -
                                i - 1);
                    }
                    return p;
                }).ToArray());

                string newText = ids.Equals(String.Empty) ? "None" : ids;
                // "Off" replaces the list whenever justification is off globally for the criterion
                // or the criterion does not allow it, even if ids exist.
                if(!reportOutputItem.Criteria.GlobalJustificationFlagOn || !reportOutputItem.Criteria.AllowsJustification)
                {
                    newText = "Off";
                }

                cells.Add(new ExcelCellInformation()
                {
                    CellText = newText
                });
            }

            return cells;
        }

        /// <summary>
        /// Gets the threshold range text of a criteria for a color column.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private string GetRangeText(Criteria criteria, Color color)
        {
            // The color argument is compared against the three background fields, so any other
            // color yields an empty string, as does a grading type with no case here.
            string text = "";
            switch (criteria.Grading)
            {
                case GradingType.Bounds:
                {
                    if(color == greenBackground)
                    {
                        text = "0";
                    }

                    if(color == yellowBackground)
                    {
                        text = "N/A";
                    }

                    if (color == redBackground)
                    {
                        text = "> 1";
                    }
                    break;
                }
                // Percent and Count put green and red at opposite ends. For example, LeftValue 70
                // and MiddleValue 90 on a Percent criterion give green "90% - 100%", yellow "70% -
                // 90%" and red "0% - 70%". On a Count criterion, green becomes "0% - 70%" and red
                // "90% - 100%". With ScoreColorCount 2, yellow is "N/A".
                case GradingType.Percent:
                case GradingType.Count:
                {
                    if (color == greenBackground)
                    {
                        if (criteria.Grading == GradingType.Percent)
                            text = GetPercentString(criteria.MiddleValue) + " - 100%";
                        else
                            text = "0% - " + GetPercentString(criteria.LeftValue);
                    }
                    if(color == yellowBackground)
                    {
                        if (criteria.ScoreColorCount == 2)
                        {
                            text = "N/A";
                        }
                        else
                        {
                            text = GetPercentString(criteria.LeftValue) + " - " + GetPercentString(criteria.MiddleValue);
                        }
                    }
                    if(color == redBackground)
                    {
                        if (criteria.Grading == GradingType.Percent)
                            text = "0% - " + GetPercentString(criteria.LeftValue);
                        else
                            text = GetPercentString(criteria.MiddleValue) + " - 100%";
                    }
                    break;
                }
                // Green is a band centred on LeftValue with half-width MiddleValue. Yellow extends
                // EndValue beyond each side of green. For example left 50, middle 10, end 5 gives
                // green 40%-60% and a yellow upper part of 60%-65%.
                case GradingType.PercentRange:
                {
                    double left = criteria.LeftValue;
                    double middle = criteria.MiddleValue;
                    double end = criteria.EndValue;

                    double begin1 = left - middle;
                    double end1 = left + middle;

                    double end2 = end1 + end;

                    if(color == greenBackground)
                    {
                        text = GetPercentString(begin1) + "-" + GetPercentString(end1);
                    }

                    // With more than two colors, red covers everything outside yellow: left 50,
                    // middle 10, end 5 gives yellow "35%-40%,60%-65%" and red "0%-35%,65%-100%".
                    // With two colors, red starts right at the green edges: "0%-40%,60%-100%".
                    if (criteria.ScoreColorCount > 2)
                    {
                        if(color == yellowBackground)
                        {
                            text = GetPercentString(begin1 - end) + "-" + GetPercentString(begin1) + "," + GetPercentString(end1) + "-" + GetPercentString(end2);
                        }
                        if(color == redBackground)
                        {
                            text = "0%-" +  GetPercentString(begin1 - end) + "," + GetPercentString(end2) + "-100%";
                        }
                    }
                    else
                    {
                        if(color == yellowBackground)
                        {
                            text = "N/A";
                        }
                        if (color == redBackground)
                        {
                            text = "0%-" + GetPercentString(begin1) + "," + GetPercentString(end1) + "-100%";
                        }
                    }

                    break;
                }
                case GradingType.Average:
                {
                    text = "N/A";
                    break;
                }
            }

            return text;
        }

        /// <summary>
        /// Uses the double's default ToString: 40 gives "40%" and 12.5 gives "12.5%". The decimal
        /// separator follows the current culture.
        /// </summary>
        private string GetPercentString(double d)
        {
            return d + "%";
        }

        /// <summary>
        /// Setup the column headers based on user options.
        /// </summary>
        /// <param name="worksheet"></param>
        private void SetupColumnHeaders(Worksheet worksheet)
        {
            // Cleared first because the list lives on the instance and would otherwise grow on
            // every sheet. Each optional column below is added under the same flag that
            // CreateReportItemCells checks.
            columnInformation.Clear();
            columnInformation.Add(new ExcelCellInformation()
                             {
                                 BackgroundColor = null, 
                                 CellText = "#", 
                                 Bold = true, 
                                 AutoFit = true
                             });

            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = null,
                CellText = "Criteria Name",
                Bold = true,
                AutoFit = true
            });
            
            // Long text columns get a fixed size of 35 instead of autofit.
            if(includeCriteriaDescriptions)
                columnInformation.Add(new ExcelCellInformation()
                {
                    BackgroundColor = null,
                    CellText = "Description",
                    Bold = true,
                    AutoFit = false,
                    CellSize = 35,
                });

            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = null,
                CellText = "Your Score",
                Bold = true,
                AutoFit = true,
            });

            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = null,
                CellText = "# of Tasks",
                Bold = true,
                AutoFit = true,
            });

            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = greenBackground,
                ForegroundColor = greenForeground,
                CellText = "Green % Range",
                Bold = true,
                AutoFit = true,
            });

            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = yellowBackground,
                ForegroundColor = yellowForeground,
                CellText = "Yellow % Range",
                Bold = true,
                AutoFit = true
            });

            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = redBackground,
                ForegroundColor = redForeground,
                CellText = "Red % Range",
                Bold = true,
                AutoFit = true
            });

            if(includeMatchingTaskIds)
                columnInformation.Add(new ExcelCellInformation()
                                          {
                                              BackgroundColor = null,
                                              CellText = "Tasks Affected (Unique ID)",
                                              Bold = true,
                                              AutoFit = false,
                                              CellSize = 35,
                                          });

            if (includeJustifiedTaskIds)
                columnInformation.Add(new ExcelCellInformation()
                {
                    BackgroundColor = null,
                    CellText = "Tasks Justified (Unique ID)",
                    Bold = true,
                    AutoFit = false,
                    CellSize = 35,
                });

            // Always added last; CreateReportItemCells has no matching data cell for it.
            columnInformation.Add(new ExcelCellInformation()
            {
                BackgroundColor = null,
                CellText = "Notes",
                Bold = true,
                AutoFit = false,
                CellSize = 35
            });

            // Excel columns are 1-based, hence the index column - 1 into the list; headers always
            // go on row 1.
            for (int column = 1; column <= columnInformation.Count; column++)
            {
                ExcelCellInformation reportCell = columnInformation[column - 1];
                ExcelHelpers.SetCell(worksheet, 1, column, reportCell);
            }
        }
        
        /// <summary>
        /// Gets or sets the list of final outputs that could have been placed in the output view.
        /// </summary>
        public List<OutputDefinition> FinalOutputs
        {
            get
            {
                // Created on first access and never reset by this class, so entries from every
                // RenderOutput call accumulate.
                if(this.finalOutputs == null)
                {
                    this.finalOutputs = new List<OutputDefinition>();
                }
                return this.finalOutputs;
            }
        }
    }
}
