/*
 * Fills Microsoft Word templates with report results through Word automation, as one of the
 * program's output renderers. Initialize or ShowCustomSettingsForm loads the template path, output
 * directory and task-sheet flag into fields. RenderOutput then calls ProcessReport once per
 * project key, or once with no key for comparison reports. ProcessReport creates a document from
 * the template and hands it to the matrix, simple-list or comparison filler chosen by report type.
 * Each filler walks the document's MERGEFIELD fields, turning ordinary ones into text and list or
 * matrix markers into tables, and can append linked task sheets. Failures return false and leave
 * the message in LastError, and each produced file is recorded in FinalOutputs so DoOutputFile can
 * reopen it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Drawing;
using Linq = System.Linq;
using SPACommon;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Microsoft.Win32;
using SPACommon.Interfaces;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;
using Word = Microsoft.Office.Interop.Word;
using Task = Microsoft.Office.Interop.MSProject.Task;
using System.Windows.Controls;
using System.Windows.Forms;
using SPACommon.Exceptions;

namespace Renderers
{
    /// <summary>
    /// The Word application held in app is shared by ProcessReport, the three fillers (which type
    /// through app.Selection) and DoOutputFile, so the fillers only work while ProcessReport has
    /// set it.
    /// </summary>
    public class WordDriver : IOutputRenderer
    {
        /// <summary>
        /// Template path; after ProcessReport resolves a relative name against the program
        /// location, the resolved path is written back here, so later keys in the same RenderOutput
        /// call find it directly.
        /// </summary>
        private string fileName = "";
        private string outputDirectory = "";
        /// <summary>
        /// Passed by reference for every optional Word COM argument the code leaves at its default.
        /// </summary>
        private object missing = System.Type.Missing;
        /// <summary>
        /// Boxed true and false kept as fields because Word's interop methods take these flags by
        /// reference.
        /// </summary>
        private object otrue = true;
        private object ofalse = false;
        private string outputFileName = "";
        /// <summary>
        /// Whether matrix and list cells become hyperlinks into appended task sheets; set from the
        /// "CreateTaskSheets" setting in Initialize and ShowCustomSettingsForm.
        /// </summary>
        private bool createTaskSheet = false;
        private string lastError = "";
        /// <summary>
        /// Created on first use by the FinalOutputs property; read it through that property rather
        /// than this field.
        /// </summary>
        private List<OutputDefinition> finalOutputs;

        Microsoft.Office.Interop.Word._Application app = null;
        private ReportUtils reportUtils = new ReportUtils();

        public string LastError
        {
            get { return lastError; }
        }

        public event OutputRequestDelegate OutputRequest;

        public string RendererName
        {
            get { return "Microsoft Word"; }
        }

        public string Author
        {
            get { return Globals.Author; }
        }

        /// <summary>
        /// Returns the same value as Author.
        /// </summary>
        public string Company
        {
            get { return Globals.Author; }
        }

        public string Version
        {
            get { return Globals.Version; }
        }

        public string ImageFileName
        {
            get
            {
                return "Word-64.png";
            }
        }

        public string SmallImageFileName
        {
            get { return "word.png"; }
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
            get
            {
                return "{6C818566-AED2-43eb-B7ED-43518425623C}";
            }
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
        /// Reads the three stored settings into a WordDriverSettings dialog and, only when the user
        /// presses OK, writes the edited values back into the caller's dictionary; returns true in
        /// that case and false on cancel, leaving the dictionary unchanged.
        /// </summary>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            string defaultTemplateFile = "";
            string defaultOutputDirectory = "";
            string defaultCreateTaskSheets = "";

            bool wasClicked = false;

            settings.TryGetValue("TemplateFile", out defaultTemplateFile);
            settings.TryGetValue("OutputDirectory", out defaultOutputDirectory);
            settings.TryGetValue("CreateTaskSheets", out defaultCreateTaskSheets);

            // Boolean.Parse accepts only "True" or "False" in any letter case and throws on other
            // text, so a stored value must have been written by bool.ToString, as the OK branch
            // and GetDefaultSettings do.
            if (!String.IsNullOrEmpty(defaultCreateTaskSheets))
            {
                // The field is updated from the stored value even when the dialog is later
                // cancelled.
                createTaskSheet = Boolean.Parse(defaultCreateTaskSheets);
            }

            WordDriverSettings wds = new WordDriverSettings();
            wds.OutputDirectory = defaultOutputDirectory;
            wds.TemplateDocument = defaultTemplateFile;
            wds.CreateTaskSheets = createTaskSheet;

            if (wds.ShowDialog() == DialogResult.OK)
            {
                defaultTemplateFile = wds.TemplateDocument;
                defaultOutputDirectory = wds.OutputDirectory;
                createTaskSheet = wds.CreateTaskSheets;

                settings["TemplateFile"] = wds.TemplateDocument;
                settings["OutputDirectory"] = wds.OutputDirectory;
                settings["CreateTaskSheets"] = wds.CreateTaskSheets.ToString();

                wasClicked = true;
            }

            return wasClicked;
        }

        /// <summary>
        /// Copies the settings into fields for later RenderOutput calls. A missing "TemplateFile"
        /// key leaves fileName null, which ProcessReport later reports as "No output template file
        /// defined."; a missing "OutputDirectory" leaves outputDirectory null, so documents are
        /// never saved.
        /// </summary>
        public bool Initialize(Dictionary<string, string> settings)
        {
            string defaultCreateTaskSheets = "";

            settings.TryGetValue("TemplateFile", out fileName);
            settings.TryGetValue("OutputDirectory", out outputDirectory);
            settings.TryGetValue("CreateTaskSheets", out defaultCreateTaskSheets);

            if (!String.IsNullOrEmpty(defaultCreateTaskSheets))
            {
                createTaskSheet = Boolean.Parse(defaultCreateTaskSheets);
            }
      
            
            return true;
        }

        /// <summary>
        /// Produces one Word document per project key for matrix and simple-list reports, or a
        /// single document covering every key for comparison reports. The first failing document
        /// stops the run and returns false, while outputs already added to FinalOutputs stay there.
        /// </summary>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalOutputInfo)
        {
            if (!OfficeUtils.IsWordInstalled())
            {
                lastError = "Could not find a Microsoft Word installation";
                return false;
            }
            // An empty item list is rejected here; DoComparisonReport relies on this, since it
            // reads OutputItems[0].
            if (reportOutput.OutputItems.Count() == 0)
            {
                lastError = "No report items to generate";
                return false;
            }

            if (reportOutput.ReportTypeId != ReportTypeIds.ComparisonId)
            {
                foreach (var key in reportOutput.ProjectKeys)
                {
                    if (!ProcessReport(reportOutput, key))
                    {
                        return false;
                    }

                    // With several keys this is overwritten each time, so finalOutputInfo ends up
                    // naming the last document, while FinalOutputs gets one entry per key.
                    finalOutputInfo.FileName = outputFileName;
                    FinalOutputs.Add(new OutputDefinition {HasOutputFile = true, ProjectItem = key.ProjectItem, HasOutputDisplay = false, OutputFileName = outputFileName, DisplayName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, false) });
                }
            }
            else
            {
                // A null key tells the fillers that the comparison covers all projects rather than
                // one.
                if (!ProcessReport(reportOutput, null))
                {
                    return false;
                }

                finalOutputInfo.FileName = outputFileName;
                // The comparison output has no single project item, so its display name is built
                // from all project keys together.
                FinalOutputs.Add(new OutputDefinition { HasOutputFile = true, HasOutputDisplay = false, OutputFileName = outputFileName, DisplayName = RendererCommon.GetDisplayNames(reportOutput.ProjectKeys) });
            }

            return true;
        }

      
        
        /// <summary>
        /// Connects to Word, checks the report type and template, creates a new document based on
        /// the template, names it, then fills it with the filler for the report type. Returns true
        /// only when the filler succeeds; any exception from Word or the fillers is caught and its
        /// formatted text stored in lastError.
        /// </summary>
        private bool ProcessReport(ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            bool hadError = false;

            try
            {
                app = OfficeUtils.GetWordInstance();
                                
                if (app == null)
                {
                    lastError = "Error connecting to Microsoft Word";
                    return false;
                }

                if (!ReportTypeIds.ReportType.ContainsKey(reportOutput.ReportTypeId))
                {
                    lastError = "Unsupported report type of ID: " + reportOutput.ReportTypeId;
                    return false;
                }

                // The template is first tried as given, then as a path relative to the program
                // location; for example "Templates\x.dot" that does not exist relative to the
                // working directory is retried under the install folder.
                if (!File.Exists(fileName))
                {
                    if (String.IsNullOrEmpty(fileName))
                    {
                        lastError = "No output template file defined.";
                        return false;
                    }

                    fileName = Path.Combine(Win32Helper.GetSPALocation(), fileName);

                    if (!File.Exists(fileName))
                    {
                        lastError = "Unable to locate template file " + fileName;
                        return false;
                    }
                }

                var type = ReportTypeIds.ReportType[reportOutput.ReportTypeId];

                app.Visible = true;
                object template = fileName;
                
                // Documents.Add with the template path as its first argument makes a new unsaved
                // document based on that template, leaving the template file itself unchanged.
                Microsoft.Office.Interop.Word.Document doc = app.Documents.Add(ref template, ref missing, ref missing, ref missing);
               
                // The name is computed even when no output directory is set, so outputFileName and
                // FinalOutputs always carry a name although no file is written then.
                outputFileName = RendererCommon.GenerateUniqueFileName(fileName, outputDirectory, reportOutput.ReportName, ".doc");

                object fn = outputFileName;

                // Saving before filling gives the document its final file name, so the doc.Save
                // call after a successful fill writes to that same file.
                if (!String.IsNullOrEmpty(outputDirectory))
                {
                    doc.SaveAs(ref fn, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                }

                bool success = false;
                
                switch (type)
                {
                    case InternalReportType.Matrix:
                        success = DoMatrixReport(doc, reportOutput, key);
                        break;
                    case InternalReportType.SimpleList:
                        success = DoSimpleReport(doc, reportOutput, key);
                        break;
                    case InternalReportType.Comparison:
                        success = DoComparisonReport(doc, reportOutput);
                        break;
                    // This return skips the hadError flag, but still returns false with its own
                    // message; the new document stays open in Word.
                    default:
                        lastError = "Report type " + reportOutput.ReportTypeId + " is not supported by this output driver.";
                        return false;
                }

                if (!success)
                {
                    hadError = true;
                }
                else
                {
                    if (!String.IsNullOrEmpty(outputDirectory))
                    {
                        doc.Save();
                    }
                    
                    app.Visible = true;
                }
            }
            catch (Exception ex)
            {
                hadError = true;
                lastError = ex.ToFormattedExceptionString();
            }
            
            return !hadError;
        }


        /// <summary>
        /// Replaces the "scoringmatrix" merge field with a table whose rows are the items having a
        /// RowNumber and whose columns are those having a ColumnNumber; each inner cell shows how
        /// many matched ids the row and column items share for this project key. Every other merge
        /// field is replaced by the text RendererCommon.GetSingleFieldText gives for it.
        /// </summary>
        private bool DoMatrixReport(Microsoft.Office.Interop.Word.Document doc, ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            foreach (Field field in doc.Fields)
            {
                Range range = field.Code;

                string fieldCode = range.Text;
                
                // These two maps are created per field and filled only by the "scoringmatrix"
                // branch; they pair each generated table name with its header text and
                // justification fields for the appendix.
                Dictionary<string, string> tableHeaders = new Dictionary<string,string>();
                Dictionary<string, Pair<string, string>> tableJustificationFields = new Dictionary<string, Pair<string, string>>();

                if (fieldCode.StartsWith(" MERGEFIELD"))
                {
                    // Field code text looks like " MERGEFIELD Name \* MERGEFORMAT"; the name stops
                    // at the first backslash, which begins the formatting switches.
                    int end = fieldCode.IndexOf("\\") < 0 ? fieldCode.Length : fieldCode.IndexOf("\\");
                    int length = fieldCode.Length;

                    // The field code text starts with " MERGEFIELD" (11 characters), so the name
                    // runs from index 11 up to the first backslash switch, or to the end of the
                    // code when the field has no switch.
                    string mergedField = fieldCode.Substring(11, end - 11);
                    mergedField = mergedField.Trim();
                    // Quotes are stripped after the spaces, so a quoted name such as "Score" with
                    // spaces around it still comes out as score.
                    mergedField = mergedField.Trim(new[] { '"' });
                    mergedField = mergedField.ToLower();

                    if (mergedField == "scoringmatrix")
                    {
                        int tableIndex = 1;
                        Dictionary<string, List<TaskInformation>> tables = new Dictionary<string, List<TaskInformation>>();
                        Dictionary<string, Pair<List<TaskInformation>, List<TaskInformation>>> justifiedTables = new Dictionary<string, Pair<List<TaskInformation>, List<TaskInformation>>>();

                        // Items are ordered by their numbers, so a column item numbered 3 still
                        // lands next to one numbered 1 when no 2 exists; items with both numbers
                        // appear as both a row and a column.
                        List<ReportOutputItem> columnItemList = reportOutput.OutputItems.Where(p => p.ColumnNumber > 0).OrderBy(p => p.ColumnNumber).ToList();
                        List<ReportOutputItem> rowItemList = reportOutput.OutputItems.Where(p => p.RowNumber > 0).OrderBy(p => p.RowNumber).ToList();

                        object autoFit = WdAutoFitBehavior.wdAutoFitWindow;
                       
                        field.Select();

                        // One extra row and column hold the headers: with 3 row items and 2 column
                        // items the table is 4 rows by 3 columns, and the top-left cell stays
                        // empty.
                        Table table = doc.Tables.Add(doc.ActiveWindow.Selection.Range, rowItemList.Count + 1, columnItemList.Count + 1, ref missing, ref autoFit);

                        object style = WdTableFormat.wdTableFormatProfessional;
                        // AutoFormat arguments in order: borders, shading, font, colour and
                        // heading rows on; last row, first column and last column off; autofit on.
                        table.AutoFormat(ref style, ref otrue, ref otrue, ref otrue, ref otrue, ref otrue, ref ofalse, ref ofalse, ref ofalse, ref otrue);

                        // Header columns start at cell 2, so cell i shows columnItemList[i-2]; for
                        // a 3-column table that is cells 2 and 3 for items 0 and 1.
                        for (int i = 2; i < table.Rows[1].Cells.Count + 1; i++)
                        {
                            Cell cell = table.Rows[1].Cells[i];
                            cell.Range.Text = columnItemList[i-2].Criteria.Name;
                            cell.Range.Font.Bold = 1;
                        }

                        int j = 2;

                        foreach (ReportOutputItem rowOutputItem in rowItemList)
                        {
                            int i = 1;

                            Cell cell = table.Rows[j].Cells[i];
                            cell.Range.Text = rowOutputItem.Criteria.Name;
                            cell.Range.Font.Bold = 1;

                            foreach (ReportOutputItem columnOutputItem in columnItemList)
                            {
                                i++;

                                // Score is indexed by the project key, so every row and column
                                // item must hold a score for this key or the lookup throws and
                                // ProcessReport reports the exception.
                                List<string> matchIds =  rowOutputItem.Score[key].MatchedIds;

                                // The cell count is the intersection of the two items' matched
                                // ids: row ids {a, b, c} and column ids {b, c, d} give "2".
                                List<string> matches = matchIds.Where(v => columnOutputItem.Score[key].MatchedIds.Contains(v)).ToList();
                                // The join keeps the row item's task object for each shared
                                // UniqueIdentifier; these tasks feed the appendix sheet, while the
                                // count above comes from the id lists.
                                List<TaskInformation> tasks = rowOutputItem.Score[key].MatchedTasks.Join(columnOutputItem.Score[key].MatchedTasks,
                                                                            t => t.UniqueIdentifier,
                                                                            o => o.UniqueIdentifier,
                                                                            (t, o) => t).ToList();

                                cell = table.Rows[j].Cells[i];
                                
                                // Names are numbered in row-major order across the whole matrix:
                                // with 2 columns, row 1 gets table1 and table2, and row 2 gets
                                // table3 and table4.
                                string tableName = "table" + tableIndex.ToString();
                                tableIndex++;

                                object matchesText = Convert.ToString(matches.Count);                                

                                if (rowOutputItem.Score[key].AffectedByJustification || columnOutputItem.Score[key].AffectedByJustification)
                                {
                                    // The tag is added when either side of the cell was affected
                                    // by justification, e.g. "2 (justified)".
                                    matchesText = matchesText + " (justified)";
                                }

                                Pair<List<TaskInformation>, List<TaskInformation>> justified = new Pair<List<TaskInformation>, List<TaskInformation>>(rowOutputItem.Score[key].JustifiedTasks, columnOutputItem.Score[key].JustifiedTasks);
                                // A justification field is passed only for criteria that allow
                                // justification; null otherwise.
                                Pair<string, string> fields = new Pair<string, string>(rowOutputItem.Criteria.AllowsJustification ? rowOutputItem.Criteria.JustificationField : null, columnOutputItem.Criteria.AllowsJustification ? columnOutputItem.Criteria.JustificationField : null);
                               
                                tables.Add(tableName, tasks);
                                justifiedTables.Add(tableName, justified);
                                tableHeaders.Add(tableName, rowOutputItem.Criteria.Name + "/" + columnOutputItem.Criteria.Name);
                                tableJustificationFields.Add(tableName, fields);

                                object hyper = tableName;

                                if (createTaskSheet)
                                {
                                    if (tasks.Count > 0 || justified.First.Count > 0 || justified.Second.Count > 0)
                                    {
                                        // The table name goes in as the SubAddress, so the link
                                        // points to a place inside this document with that name,
                                        // and the link text replaces the cell text; continue then
                                        // skips the plain-text write below.
                                        Hyperlink hyperlink = doc.Hyperlinks.Add(table.Rows[j].Cells[i].Range, ref missing, ref hyper, ref missing, ref matchesText, ref missing);
                                        continue;                                        
                                    }                                 
                                }

                                cell.Range.Text = (string)matchesText;                                
                            }

                            j++;
                        }

                        // Tables are always populated for every matrix cell, so the appendix is
                        // built only when createTaskSheet is true.
                        if (createTaskSheet && tables.Count > 0)
                        {
                            object unit = WdGoToDirection.wdGoToLast;
                            object what = WdGoToItem.wdGoToPage;
                            // Jumping to the last page and then to the end of the story puts the
                            // selection after all existing content, where a page break starts the
                            // appendix.
                            doc.GoTo(ref what, ref unit, ref missing, ref missing);

                            object breakType = WdBreakType.wdPageBreak;
                            object moveUnit = WdUnits.wdStory;

                            doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);
                            doc.ActiveWindow.Selection.Range.InsertBreak(ref breakType);

                            doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);

                            foreach (string tableName in tables.Keys)
                            {
                                // The table name is given to the justification table only when the
                                // task table was not inserted, so just one of the two tables for a
                                // cell takes the name.
                                bool inserted = reportUtils.CreateWordTaskTable(doc, tables[tableName], null, null, tableName, tableHeaders[tableName]);
                                bool inserted2 = reportUtils.CreateWordJustificationMatrixTable(doc, justifiedTables[tableName], tableJustificationFields[tableName], tableHeaders[tableName], inserted ? null : tableName);

                                // A page break follows only if at least one table was written, so
                                // cells with no tasks add no blank pages.
                                if (inserted || inserted2)
                                {
                                    doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);
                                    doc.ActiveWindow.Selection.Range.InsertBreak(ref breakType);
                                    doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);
                                }
                            }                            
                        }
                    }
                    else
                    {
                        field.Select();
                        // Unlike the comparison filler, the lower-cased field name is passed here.
                        app.Selection.TypeText(RendererCommon.GetSingleFieldText(mergedField, InternalReportType.Matrix, reportOutput, key));
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Builds the "scoringmatrix" table with one row per output item and one column per
        /// project, filling each cell with the item's raw score for that project formatted to one
        /// decimal place; other merge fields are replaced by the text
        /// RendererCommon.GetSingleFieldText gives, using no project key.
        /// </summary>
        private bool DoComparisonReport(Microsoft.Office.Interop.Word.Document doc, ReportOutput reportOutput)
        {
            foreach (Field field in doc.Fields)
            {
                Range range = field.Code;

                string fieldCode = range.Text;

                if (fieldCode.StartsWith(" MERGEFIELD"))
                {
                    int end = fieldCode.IndexOf("\\") < 0 ? fieldCode.Length : fieldCode.IndexOf("\\");
                    int length = fieldCode.Length;

                    string mergedField = fieldCode.Substring(11, end - 11);
                    mergedField = mergedField.Trim();
                    mergedField = mergedField.Trim(new[] { '"' });

                    if (mergedField.ToLower() == "scoringmatrix")
                    {
                        List<ExtractedTaskInformation> allKeys = new List<ExtractedTaskInformation>();

                        // Project columns come from the first item's score dictionary, and each
                        // later item is looked up with these same keys, so every item must hold
                        // scores for every project listed on the first.
                        foreach (var key in reportOutput.OutputItems[0].FullScoresByProject.Keys)
                        {
                            allKeys.Add(key);
                        }

                        object autoFit = WdAutoFitBehavior.wdAutoFitWindow;

                        field.Select();

                        Table table = doc.Tables.Add(doc.ActiveWindow.Selection.Range, reportOutput.OutputItems.Count + 1, allKeys.Count + 1, ref missing, ref autoFit);

                        object style = WdTableFormat.wdTableFormatProfessional;
                        table.AutoFormat(ref style, ref otrue, ref otrue, ref otrue, ref otrue, ref otrue, ref ofalse, ref ofalse, ref ofalse, ref otrue);

                        for (int i = 2; i < table.Rows[1].Cells.Count + 1; i++)
                        {
                            Cell cell = table.Rows[1].Cells[i];
                            var key = allKeys[i - 2];
                            // Header cell i shows allKeys[i-2], the same order the rows below
                            // walk, which keeps each score under its own project heading.
                            cell.Range.Text = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true);
                            cell.Range.Font.Bold = 1;
                        }

                        int j = 2;

                        foreach (ReportOutputItem outputItem in reportOutput.OutputItems)
                        {
                            int i = 1;

                            table.Rows[j].Cells[i].Range.Text = outputItem.Criteria.Name;
                            i++;

                            foreach (ExtractedTaskInformation key in allKeys)
                            {
                                List<Score> scores = outputItem.FullScoresByProject[key];

                                foreach (var score in scores)
                                {
                                    // Only scores whose CriteriaId equals the item's FilterId are
                                    // written, and the column index moves on only for those, so a
                                    // project with no matching score leaves its cell empty and
                                    // shifts the later scores one column left.
                                    if (score.CriteriaId != outputItem.Criteria.FilterId)
                                    {
                                        continue;
                                    }

                                    // The "f1" format rounds to one decimal place, so 3.456 is
                                    // shown as "3.5".
                                    var scoreStr = score.Raw.ToString("f1");

                                    if (score.AffectedByJustification)
                                    {
                                        scoreStr += " (justified)";
                                    }

                                    table.Rows[j].Cells[i].Range.Text = scoreStr;
                                    i++;
                                }                                
                            }

                            j++;
                        }
                    }
                    else
                    {
                        field.Select();
                        app.Selection.TypeText(RendererCommon.GetSingleFieldText(mergedField, InternalReportType.Comparison, reportOutput, null));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Fills a simple-list template in three ways: dotted fields "Section.Field" take a value
        /// from the item whose criteria name is Section, the first list field expands every table
        /// in the document into one row per item, and other fields get report-wide text. With task
        /// sheets on, each item with tasks gets a linked sheet at the end of the document.
        /// </summary>
        private bool DoSimpleReport(Microsoft.Office.Interop.Word.Document doc, ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            // Once the tables have been expanded, later undotted merge fields are left as they
            // are, including ones the default branch would otherwise fill.
            bool processedList = false;

            // Items are keyed by criteria name; ToDictionary throws on two items with the same
            // name, which ProcessReport catches and reports.
            Dictionary<string, ReportOutputItem> dict = reportOutput.OutputItems.ToDictionary(p => p.Criteria.Name, p => p);
            
            foreach (Field field in doc.Fields)
            {
                Range range = field.Code;
                string fieldCode = range.Text;

                if (fieldCode.StartsWith(" MERGEFIELD"))
                {
                    int end = fieldCode.IndexOf("\\") < 0 ? fieldCode.Length : fieldCode.IndexOf("\\");
                    int length = fieldCode.Length;

                    string mergedField = fieldCode.Substring(11, end - 11);
                    mergedField = mergedField.Trim();
                    mergedField = mergedField.Trim(new[] { '"' });

                    int index = mergedField.IndexOf(".");

                    // For "Critical Tasks.score" the section is "Critical Tasks" and the field
                    // name is "score"; a section with no matching item leaves the field untouched.
                    if (index != -1)
                    {
                        string section = mergedField.Substring(0, index);
                        string setFieldName = mergedField.Substring(index + 1, mergedField.Length - index - 1);

                        if (dict.ContainsKey(section))
                        {
                            // Indexed section
                            var setItem = dict[section];
                            string setText = RendererCommon.GetFieldText(setFieldName, InternalReportType.SimpleList, setItem, key);

                            field.Select();
                            app.Selection.TypeText(setText);
                        }
                    }
                    else
                    {
                        if (!processedList)
                        {
                            // Any of these per-item field names marks the list; the case fires at
                            // most once and then processes all tables, not only the one holding
                            // this field.
                            switch (mergedField.ToLower())
                            {
                                case "name":
                                case "description":
                                case "count":
                                case "justified":
                                case "threshold1":
                                case "threshold2":
                                case "gradetype":
                                case "score":
                                    {
                                        int tableIndex = 1;
                                        Dictionary<string, List<TaskInformation>> tables = new Dictionary<string, List<TaskInformation>>();
                                        Dictionary<string, List<TaskInformation>> justifiedTables = new Dictionary<string, List<TaskInformation>>();
                                        Dictionary<string, string> tableJustificationFields = new Dictionary<string, string>();
                                        Dictionary<string, string> tableNames = new Dictionary<string, string>();

                                        processedList = true;

                                        // Every table in the document is treated as a list
                                        // template, each table is fitted to its content, and
                                        // tables without merge fields are skipped below.
                                        foreach (Table table in doc.Tables)
                                        {
                                            table.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitContent);

                                            List<string> mergeFields = new List<string>();

                                            // Field names are collected in document order across
                                            // the whole table, and the nth name later fills the
                                            // nth cell of each new row, so the template row is
                                            // expected to hold one field per cell in cell order.
                                            foreach (Field tableField in table.Range.Fields)
                                            {
                                                if (tableField.Code.Text.StartsWith(" MERGEFIELD"))
                                                {
                                                    int tableEnd = tableField.Code.Text.IndexOf("\\") < 0 ? tableField.Code.Text.Length : tableField.Code.Text.IndexOf("\\");
                                                    int tableLength = tableField.Code.Text.Length;

                                                    string tableMergedField = tableField.Code.Text.Substring(11, tableEnd - 11);
                                                    tableMergedField = tableMergedField.Trim();
                                                    tableMergedField = tableMergedField.Trim(new[] { '"' });

                                                    mergeFields.Add(tableMergedField);
                                                }
                                            }

                                            Row row = null;

                                            // The last row that holds a merge field is used as the
                                            // template row. A table with no such row is skipped.
                                            foreach (Row tableRow in table.Rows)
                                            {
                                                foreach (Field tableField in tableRow.Range.Fields)
                                                {
                                                    if (tableField.Code.Text.StartsWith(" MERGEFIELD"))
                                                    {
                                                        row = tableRow;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (row == null)
                                            {
                                                continue;
                                            }

                                            row.Select();
                                            object rowObject = row.Range;
                                            // Rows.Add inserts a copy of the row formatting before
                                            // the given row; the first row is made before the
                                            // loop, and each item adds the next one after it has
                                            // been filled.
                                            Row newRow = table.Rows.Add(ref rowObject);

                                            // Items are written in SortOrder, one row each; for
                                            // example fields "name" and "score" put the item's
                                            // name in cell 1 and its score in cell 2.
                                            foreach (ReportOutputItem outputItem in reportOutput.OutputItems.OrderBy(p => p.SortOrder))
                                            {
                                                int cellIndex = 1;
                                                bool foundTasksToLink = false;

                                                foreach (string fieldName in mergeFields)
                                                {
                                                    Cell cell = newRow.Cells[cellIndex];
                                                    string fieldText = RendererCommon.GetFieldText(fieldName, InternalReportType.SimpleList, outputItem, key);

                                                    // Only the first cell of an item whose score for
                                                    // this key has matched or justified tasks becomes a
                                                    // link; the remaining cells of that row get plain
                                                    // text.
                                                    if (createTaskSheet && !foundTasksToLink)
                                                    {
                                                        if (outputItem.Score[key].MatchedTasks.Count > 0 || outputItem.Score[key].JustifiedTasks.Count > 0)
                                                        {
                                                            // Names are counted across all tables in the
                                                            // document, so the same name never appears twice in
                                                            // one appendix.
                                                            string tableName = "table" + tableIndex.ToString();
                                                            tableIndex++;
                                                            tables.Add(tableName, outputItem.Score[key].MatchedTasks);
                                                            justifiedTables.Add(tableName, outputItem.Score[key].JustifiedTasks);
                                                            tableJustificationFields.Add(tableName, outputItem.Criteria.JustificationField);
                                                            tableNames.Add(tableName, outputItem.Criteria.Name);
                                                            foundTasksToLink = true;

                                                            object text = fieldText;
                                                            object anchor = tableName;
                                                            // The link text replaces the cell content, and the
                                                            // anchor name lets the link reach the task sheet
                                                            // built below with the same name.
                                                            Hyperlink hyperlink = doc.Hyperlinks.Add(cell.Range, ref missing, ref anchor, ref missing, ref text, ref missing);
                                                        }
                                                        else
                                                        {
                                                            cell.Range.InsertAfter(fieldText);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        cell.Range.InsertAfter(fieldText);
                                                    }

                                                    cellIndex++;
                                                }

                                                rowObject = row.Range;
                                                newRow = table.Rows.Add(ref rowObject);
                                            }

                                            // The template row, with its merge fields, is removed
                                            // once all items have been written.
                                            row.Delete();
                                        }

                                        // The tables map is filled only when task sheets are on,
                                        // so no appendix is built otherwise.
                                        if (tables.Count > 0)
                                        {
                                            object unit = WdGoToDirection.wdGoToLast;
                                            object what = WdGoToItem.wdGoToPage;
                                            doc.GoTo(ref what, ref unit, ref missing, ref missing);

                                            object breakType = WdBreakType.wdPageBreak;
                                            object moveUnit = WdUnits.wdStory;

                                            doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);
                                            doc.ActiveWindow.Selection.Range.InsertBreak(ref breakType);

                                            doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);

                                            foreach (string tableName in tables.Keys)
                                            {
                                                // Unlike the matrix appendix, matched and justified
                                                // tasks go into one combined table per item,
                                                // labelled with the criteria name.
                                                bool inserted = reportUtils.CreateWordTaskTable(doc, tables[tableName], justifiedTables[tableName], tableJustificationFields[tableName], tableName, tableNames[tableName]);

                                                if (inserted)
                                                {
                                                    doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);
                                                    doc.ActiveWindow.Selection.Range.InsertBreak(ref breakType);

                                                    doc.ActiveWindow.Selection.EndKey(ref moveUnit, ref missing);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    field.Select();
                                    app.Selection.TypeText(RendererCommon.GetSingleFieldText(mergedField, InternalReportType.SimpleList, reportOutput, key));
                                    break;
                            }

                            
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null because this renderer produces files only and offers no in-app display.
        /// </summary>
        public System.Windows.Controls.UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            return null;
        }

        /// <summary>
        /// Opens a previously produced document in Word and brings Word to the front; returns false
        /// with lastError set when the file is missing or Word raises an error.
        /// </summary>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            bool isOk = true;

            try
            {
                if (!File.Exists(outputDefinition.OutputFileName))
                {
                    lastError = RendererCommon.ReturnOutputFileNotFoundError(outputDefinition.OutputFileName);
                    return false;
                }

                // A Word instance is fetched again, since the one RenderOutput used may have been
                // closed. The document opens read-only.
                app = OfficeUtils.GetWordInstance();

                object file;

                try
                {
                    file = outputDefinition.OutputFileName;
                    // Arguments in order: file name, confirm conversions left at default,
                    // read-only true, add to recent files false.
                    app.Documents.Open(ref file, ref missing, ref otrue, ref ofalse, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                    OfficeUtils.ForceWordToForeground(app);
                }
                catch (Exception ex)
                {
                    isOk = false;
                    this.lastError = ex.ToFormattedExceptionString();
                }
            }
            catch (Exception ex)
            {
                this.lastError = ex.ToFormattedExceptionString();
                isOk = false;
            }

            return isOk;
        }

        public bool HasDefaultSettings
        {
            get { return true; }
        }

        /// <summary>
        /// Builds the settings used before the user edits anything: the stock template for the
        /// report type, the program's document output folder, and task sheets turned on.
        /// </summary>
        public Dictionary<string, string> GetDefaultSettings(string reportId)
        {
            Dictionary<string, string> defaults = new Dictionary<string, string>();
            defaults.Add("TemplateFile", GetDefaultTemplate(reportId));
            defaults.Add("OutputDirectory", Win32Helper.GetSPADocumentOutputLocation());
            // bool.TrueString is "True", which Boolean.Parse in Initialize accepts.
            defaults.Add("CreateTaskSheets", bool.TrueString);
            return defaults;
        }

        /// <summary>
        /// Returns a list of output definitions tha represent the output of the renderer.
        /// </summary>
        public List<OutputDefinition> FinalOutputs
        {
            get
            {
                // Created lazily and never cleared here, so entries from successive RenderOutput
                // calls keep adding to the same list.
                if (finalOutputs == null)
                {
                    finalOutputs = new List<OutputDefinition>();
                }

                return finalOutputs;
            }
        }

        /// <summary>
        /// Maps a report type id to its stock .dot template under the program location; an unknown
        /// id gives an empty string, which ProcessReport then rejects as "No output template file
        /// defined."
        /// </summary>
        private string GetDefaultTemplate(string reportId)
        {
            string templateFile = "";

            if (reportId == ReportTypeIds.SimpleListId)
            {
                templateFile = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Simple List\\Word\\Simple-List-Report-Template-Style-1.dot");
            }
            else if (reportId == ReportTypeIds.MatrixId)
            {
                templateFile = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Matrix\\Word\\Matrix-Report-Template-Style-1.dot");
            }
            else if (reportId == ReportTypeIds.ComparisonId)
            {
                templateFile = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Comparison\\Word\\Comparison-Report-Template-Style-1.dot");
            }


            return templateFile;
        }
    }
}
