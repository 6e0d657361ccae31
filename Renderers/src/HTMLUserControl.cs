/*
 * Fills an HTML report template with scoring results by loading it into a hidden WPF WebBrowser
 * and rewriting its MSHTML document in place. GenerateHTMLFiles stores its inputs in fields and
 * calls RunReport once per project key, or once with a null key for comparison reports. RunReport
 * navigates to the template and pumps messages until browser_LoadCompleted, through
 * HandleReportOutput, has set outputFile or LastError. HandleReportOutput runs the Simple, Matrix
 * or Comparison generator, which replaces brace-wrapped placeholder cells and registers task
 * sheets in the shared dictionaries under a fresh GUID. GenerateTaskSheets then appends one
 * anchored task section per registered key. The markup is written to a uniquely named file, with
 * any accompanying files copied beside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SPAInternal;
using SPAInternal.Objects;
using System.Windows.Controls;
using System.Threading;
using SPACommon;
using System.Runtime.InteropServices;
using mshtml;
using System.Windows;
using System.Windows.Media;
using SPACommon.Objects;
using SPACommon.Commands;

namespace Renderers
{
    public partial class HTMLUserControl : Window
    {
        private string outputFile = "";
        /// <summary>
        /// Task lists shown in each task sheet, keyed by a GUID string; a report cell that links to
        /// the sheet uses "#" plus that key. HandleReportOutput clears this before each generation.
        /// </summary>
        private Dictionary<string, List<TaskInformation>> sheetInformation = new Dictionary<string, List<TaskInformation>>();
        /// <summary>
        /// Justified tasks per sheet key for Simple and Comparison sheets. A key may be absent, and
        /// then no justified table is added for that sheet.
        /// </summary>
        private Dictionary<string, List<TaskInformation>> justifiedInformation = new Dictionary<string, List<TaskInformation>>();
        /// <summary>
        /// Matrix sheets only: the row criterion's and the column criterion's justified task lists
        /// for each sheet key.
        /// </summary>
        private Dictionary<string, Pair<List<TaskInformation>, List<TaskInformation>>> justifiedPairInformation =
            new Dictionary<string, Pair<List<TaskInformation>, List<TaskInformation>>>();
        /// <summary>
        /// Justification field label per sheet key for Simple and Comparison sheets, shown in
        /// parentheses in the justified table header.
        /// </summary>
        private Dictionary<string, string> justificationFieldMap = new Dictionary<string, string>();
        /// <summary>
        /// Matrix counterpart of justificationFieldMap. It holds the row and column justification
        /// fields, each null when that criterion does not allow justification.
        /// </summary>
        private Dictionary<string, Pair<string, string>> justificationFieldPairMap = new Dictionary<string, Pair<string, string>>();


        /// <summary>
        /// Heading text per sheet key. Every key added to sheetInformation also gets an entry here,
        /// because GenerateTaskTable and the justified-table writers index it directly.
        /// </summary>
        private Dictionary<string, string> sheetNames = new Dictionary<string, string>();

        /// <summary>
        /// Formatted text of the latest caught exception or unsupported-type message. RunReport
        /// treats a non-empty value as the end of processing for a key.
        /// </summary>
        public string LastError { get; set; }

        public HTMLUserControl()
        {
            LastError = "";
            InitializeComponent();
        }

        /// <summary>
        /// Returns one OutputDefinition per generated report: one per project key, or a single one
        /// for a comparison report that covers all keys together. An exception that escapes
        /// RunReport stops the loop and is stored in LastError, and the definitions gathered so far
        /// are returned.
        /// </summary>
        public List<OutputDefinition> GenerateHTMLFiles(ReportOutput reportOutput, string templateFile, string outputDirectory, List<string> accompanyingFiles, bool createTaskSheet)
        {
            var outputDefinitions = new List<OutputDefinition>();
            try
            {
                // The browser event handlers and the generators read these fields later, so they
                // must be set before any RunReport call.
                this.reportOutput = reportOutput;
                this.templateFile = templateFile;
                this.outputDirectory = outputDirectory;
                this.accompanyingFiles = accompanyingFiles;
                this.createTaskSheet = createTaskSheet;

                // Comparison reports put every project side by side in one document, so they run
                // once with a null key. Other types get a separate document per project.
                if (reportOutput.ReportTypeId != ReportTypeIds.ComparisonId)
                {
                    foreach (var key in reportOutput.ProjectKeys)
                    {
                        outputDefinitions.AddRange(RunReport(key));
                    }
                }
                else
                {
                    outputDefinitions.AddRange(RunReport(null));
                }
            }
            catch (Exception ex)
            {
                // Releases anything waiting on the parse event even though processing stopped
                // early.
                htmlParseDone.Set();
                LastError = ex.ToFormattedExceptionString();
            }
            return outputDefinitions;
        }

        /// <summary>
        /// Loads the template into a fresh hidden browser and waits about ten seconds for the load
        /// handler to produce output. It returns a single OutputDefinition describing the result.
        /// The key is stored in a field because the generators read it from there rather than from
        /// parameters.
        /// </summary>
        private List<OutputDefinition> RunReport(ExtractedTaskInformation key)
        {
            var outputDefinitions = new List<OutputDefinition>();
            this.key = key;
            // Cleared so that the polling loop below only sees a file name produced for this key.
            outputFile = "";
            // Both events are recreated for each run so that a signal left from an earlier key
            // cannot release this one.
            htmlLoadDone = new ManualResetEvent(false);
            htmlParseDone = new ManualResetEvent(false);
            // A new browser is created and wired for each key, so each template load raises its
            // own LoadCompleted.
            browser = new WebBrowser();
            this.Visibility = System.Windows.Visibility.Hidden;

            browser.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(browser_LoadCompleted);
            browser.Initialized += new EventHandler(browser_Initialized);
            browser.Navigating += new System.Windows.Navigation.NavigatingCancelEventHandler(browser_Navigating);

            // After the browser is placed in the panel, the code blocks until browser_Initialized
            // sets htmlLoadDone, and only then navigates.
            stackPanelBrowser.Children.Add(browser);
            htmlLoadDone.WaitOne();
            var template = new Uri(templateFile, UriKind.Absolute);
            // The template path must be absolute because the Uri is built with UriKind.Absolute. A
            // relative path throws here, and GenerateHTMLFiles catches it.
            browser.Navigate(template);

            var foundFile = false;
            var displayName = "";
            if (key == null)
            {
                displayName = RendererCommon.GetDisplayNames(reportOutput.ProjectKeys);
            }
            else
            {
                displayName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true);
            }

            // Polls at most ten times with a one-second sleep, so a key waits roughly ten seconds
            // before the fallback below runs.
            for (var tries = 0; tries < 10; tries++)
            {
                // Processes the pending Windows messages on this thread so the browser can finish
                // navigating and raise LoadCompleted while this method is still running.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1000);
                // HandleReportOutput sets outputFile once the document has been generated, even
                // when no output directory was given and nothing was written.
                if (!string.IsNullOrEmpty(outputFile))
                {
                    foundFile = true;
                    outputDefinitions.Add(new OutputDefinition() { OutputFileName = outputFile, HasOutputDisplay = false, ProjectItem = key == null ? null : key.ProjectItem, HasOutputFile = true, DisplayName = displayName });
                    break;
                }
                else if (!string.IsNullOrEmpty(LastError))
                {
                    //Created a blank entry to know there were errors during processing
                    outputDefinitions.Add(new OutputDefinition() {OutputFileName = "", HasOutputDisplay = false, ProjectItem = key == null ? null : key.ProjectItem, HasOutputFile = true, DisplayName = displayName});
                    foundFile = true;
                    break;
                }
            }

            // Neither a file name nor an error appeared in time, so the document is generated
            // directly from whatever the browser holds. The resulting outputFile is reported, and
            // it may still be empty if that attempt also failed.
            if (!foundFile)
            {
                HandleReportOutput();
                outputDefinitions.Add(new OutputDefinition() { OutputFileName = outputFile, HasOutputDisplay = false, ProjectItem = key == null ? null : key.ProjectItem, HasOutputFile = true, DisplayName = displayName });
            }
            return outputDefinitions;
        }

        #region Browser

        private void browser_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs once the template has finished loading into the browser and generates the report
        /// from the loaded document.
        /// </summary>
        private void browser_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            HandleReportOutput();
        }

        /// <summary>
        /// Generates the report inside the loaded document, serializes it and writes it out.
        /// Outcomes are reported only through outputFile and LastError, and htmlParseDone is set on
        /// every path through the finally block.
        /// </summary>
        private void HandleReportOutput()
        {
            try
            {
                // The browser's current document is taken as an MSHTML document, and every
                // generator below edits this same object in place.
                var doc = browser.Document as mshtml.HTMLDocument;

                // An unknown report type sets LastError and returns without writing anything. The
                // finally block still signals completion.
                if (!ReportTypeIds.ReportType.ContainsKey(reportOutput.ReportTypeId))
                {
                    LastError = "Unsupported report type of ID: " + reportOutput.ReportTypeId;
                    return;
                }

                var type = ReportTypeIds.ReportType[reportOutput.ReportTypeId];

                // All sheet registries are emptied so that sheets from an earlier key or an
                // earlier load are not appended to this document.
                sheetInformation.Clear();
                justifiedInformation.Clear();
                justificationFieldMap.Clear();
                justifiedPairInformation.Clear();
                justificationFieldPairMap.Clear();
                sheetNames.Clear();

                // Each generator replaces placeholder cells and registers sheets first, so
                // GenerateTaskSheets must run after it to find those registrations.
                switch (type)
                {
                    case InternalReportType.Simple:
                        GenerateSimpleReport(doc);
                        GenerateTaskSheets(doc, type);
                        break;
                    case InternalReportType.Matrix:
                        GenerateMatrixReport(doc);
                        GenerateTaskSheets(doc, type);
                        break;
                    case InternalReportType.Comparison:
                        GenerateComparisonReport(doc);
                        GenerateTaskSheets(doc, type);
                        break;
                }

                // The innerHTML of the root element holds the head and body markup but not the
                // enclosing html element tag itself.
                var htmlText = CleanHTML(doc.documentElement.innerHTML);
                // Setting outputFile here is what the polling loop in RunReport watches for.
                outputFile = RendererCommon.GenerateUniqueFileName(templateFile, outputDirectory, reportOutput.ReportName, "");

                // With no output directory, the name is still produced but no file is written or
                // copied.
                if (!string.IsNullOrEmpty(outputDirectory))
                {
                    File.WriteAllText(outputFile, htmlText);

                    if (accompanyingFiles != null)
                    {
                        foreach (var file in accompanyingFiles)
                        {
                            var destinationFile = Path.Combine(outputDirectory, Path.GetFileName(file));
                            // Each accompanying file keeps its name and overwrites any file of
                            // that name already in the output directory.
                            File.Copy(file, destinationFile, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToFormattedExceptionString();
            }
            finally
            {
                htmlParseDone.Set();
            }
        }

        private string CleanHTML(string document)
        {
            var htmlText = document;
            //Remove any references to the local file, everything breaks when including this
            var fileIndex = htmlText.IndexOf("file://");
            while (fileIndex != -1)
            {
                var lastIndex = htmlText.IndexOf("#", fileIndex + 1);
                if (lastIndex != -1)
                {
                    htmlText = htmlText.Remove(fileIndex, lastIndex - fileIndex);
                    // The search restarts at the same index because the removal shifted the
                    // remaining text left onto it.
                    fileIndex = htmlText.IndexOf("file://", fileIndex);
                }
                else
                {
                    break;
                }
            }
            return htmlText;
        }

        /// <summary>
        /// Appends one task section per registered sheet key, in the dictionary's enumeration
        /// order, after the report body.
        /// </summary>
        private void GenerateTaskSheets(HTMLDocument doc, InternalReportType reportType)
        {
            if (sheetInformation != null && sheetInformation.Count > 0)
            {
                foreach (var sheetKey in sheetInformation.Keys)
                {
                    var taskList = sheetInformation[sheetKey];
                    // Simple and Comparison sheets use the single justified list and field, and
                    // either may be missing. Matrix sheets read the paired registries through the
                    // indexer, so every matrix sheet key must also be present in both pair
                    // dictionaries.
                    if (reportType != InternalReportType.Matrix)
                    {
                        List<TaskInformation> justifiedList = null;
                        if (justifiedInformation.ContainsKey(sheetKey))
                        {
                            justifiedList = justifiedInformation[sheetKey];
                        }

                        string justificationField = null;
                        if (justificationFieldMap.ContainsKey(sheetKey))
                        {
                            justificationField = justificationFieldMap[sheetKey];
                        }
                        
                        GenerateTaskTableJustified(doc, sheetKey, taskList, justifiedList, justificationField);
                    }
                    else
                    {
                        var justifiedPair = justifiedPairInformation[sheetKey];

                        var justPair = justificationFieldPairMap[sheetKey];
                        GenerateTaskTableJustifiedMatrix(doc, sheetKey, taskList, justifiedPair, justPair);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the task table first. When justified tasks exist, it adds a three-column table of
        /// ID, name and justification text, headed by the sheet name followed by ": Justified".
        /// </summary>
        private void GenerateTaskTableJustified(HTMLDocument doc, string tableAnchorName, List<TaskInformation> tasks, List<TaskInformation> justifiedTasks, string justificationField)
        {
            var tasksGenerated = GenerateTaskTable(doc, tableAnchorName, tasks);

            if (justifiedTasks != null && justifiedTasks.Count > 0)
            {
                var sheetHeader = doc.createElement("<h2>");
                sheetHeader.innerText = sheetNames[tableAnchorName] + ": Justified";
                var body = doc.body as HTMLBody;

                // With no matched tasks, GenerateTaskTable added no anchor, so one is added here.
                // This lets the "#" plus sheet key link in the report still land on this section.
                if (!tasksGenerated)
                {

                    var anchor = doc.createElement("<a name=\"" + tableAnchorName + "\">");
                    body.appendChild(anchor as IHTMLDOMNode);
                }

                body.appendChild(sheetHeader as IHTMLDOMNode);

                var justifiedTable = doc.createElement("table") as HTMLTable;
                var tableHeader = doc.createElement("tr") as HTMLTableRow;
                tableHeader.className = "InfoHeader";
                var justificationName = "Justification";
                // A null or empty field leaves the header as plain "Justification"; a field named
                // Reason gives "Justification (Reason)".
                if (justificationField != null && !justificationField.Equals(string.Empty))
                {
                    justificationName += " (" + justificationField + ")";
                }

                tableHeader.appendChild(GenerateHeaderCell(doc, "Unique ID") as IHTMLDOMNode);
                tableHeader.appendChild(GenerateHeaderCell(doc, "Name") as IHTMLDOMNode);
                tableHeader.appendChild(GenerateHeaderCell(doc, justificationName) as IHTMLDOMNode);

                justifiedTable.appendChild(tableHeader as IHTMLDOMNode);
                var even = 0;
                foreach (var task in justifiedTasks)
                {
                    var row = doc.createElement("tr") as HTMLTableRow;
                    justifiedTable.appendChild(row as IHTMLDOMNode);
                    // The counter starts at zero and rises once per row, and its Even() result
                    // picks the "even" or "odd" class.
                    row.className = even.Even() ? "even" : "odd";

                    //Unique ID is special
                    var uniqueId = task.UniqueIdentifier;
                    // Only the text after the first pipe is shown, so "12|345" displays as "345".
                    // An identifier without a pipe is shown whole.
                    var pipeIndex = task.UniqueIdentifier.IndexOf("|");
                    if (pipeIndex != -1)
                    {
                        uniqueId = uniqueId.Substring(pipeIndex + 1, uniqueId.Length - pipeIndex - 1);
                    }

                    row.appendChild(GenerateTaskCellItem(doc, uniqueId) as IHTMLDOMNode);
                    row.appendChild(GenerateTaskCellItem(doc, task.TaskName) as IHTMLDOMNode);
                    row.appendChild(GenerateTaskCellItem(doc, task.JustificationText) as IHTMLDOMNode);
                    even++;
                }

                body.appendChild(justifiedTable as IHTMLDOMNode);
            }
        }

        /// <summary>
        /// Matrix version of the justified section. It merges the row criterion's and the column
        /// criterion's justified tasks by UniqueIdentifier into one table with a justification
        /// column for each side. Nothing beyond the plain task table is added when both lists are
        /// null or empty.
        /// </summary>
        private void GenerateTaskTableJustifiedMatrix(HTMLDocument doc, string tableAnchorName, List<TaskInformation> tasks, Pair<List<TaskInformation>, List<TaskInformation>> justifiedPair, Pair<string, string> justificationFieldPair)
        {
            var tasksGenerated = GenerateTaskTable(doc, tableAnchorName, tasks);

            if ((justifiedPair.First == null || justifiedPair.First.Count == 0) &&
                (justifiedPair.Second == null || justifiedPair.Second.Count == 0))
            {
                return;
            }

            var combinedJustifiedTasks = new List<TaskInformation>();
            // Maps each UniqueIdentifier to its row-side and column-side justification texts.
            // combinedJustifiedTasks keeps first-seen order, with first-list tasks before
            // column-only ones.
            var justMapping = new Dictionary<string, Pair<string, string>>();

            if (justifiedPair.First != null)
            {
                foreach (var first in justifiedPair.First)
                {
                    // A UniqueIdentifier repeated within the first list makes Add throw, and
                    // HandleReportOutput records that in LastError.
                    justMapping.Add(first.UniqueIdentifier, new Pair<string, string>(first.JustificationText, null));
                    combinedJustifiedTasks.Add(first);
                }
            }
            if (justifiedPair.Second != null)
            {
                foreach (var second in justifiedPair.Second)
                {
                    // A task justified on both sides gets a single row carrying both texts. For
                    // example, ID 7 in both lists yields one row with the first list's text and
                    // the second list's text.
                    if (justMapping.ContainsKey(second.UniqueIdentifier))
                    {
                        justMapping[second.UniqueIdentifier].Second = second.JustificationText;
                    }
                    else
                    {
                        justMapping.Add(second.UniqueIdentifier, new Pair<string, string>(null, second.JustificationText));
                        combinedJustifiedTasks.Add(second);
                    }
                }
            }

            var sheetHeader = doc.createElement("<h2>");
            sheetHeader.innerText = sheetNames[tableAnchorName] + ": Justified";
            var body = doc.body as HTMLBody;

            if (!tasksGenerated)
            {
                var anchor = doc.createElement("<a name=\"" + tableAnchorName + "\">");
                body.appendChild(anchor as IHTMLDOMNode);
            }

            body.appendChild(sheetHeader as IHTMLDOMNode);

            var justifiedTable = doc.createElement("table") as HTMLTable;
            var tableHeader = doc.createElement("tr") as HTMLTableRow;
            tableHeader.className = "InfoHeader";

            var justificationName = "Justification";
            var justificationNamePair = "Justification";
            // Matrix sheet names are "row/column", so "Late/Critical" labels the columns
            // "Justification for Late" and "Justification for Critical". Only the first two pieces
            // are used when a name contains more slashes.
            if (sheetNames[tableAnchorName].IndexOf('/') != -1)
            {
                var splitName = sheetNames[tableAnchorName].Split('/');
                justificationName += " for " + splitName[0].Trim();
                justificationNamePair += " for " + splitName[1].Trim();
            }
            if (!string.IsNullOrEmpty(justificationFieldPair.First))
            {
                justificationName += " (" + justificationFieldPair.First + ")";
            }
            if (!string.IsNullOrEmpty(justificationFieldPair.Second))
            {
                justificationNamePair += " (" + justificationFieldPair.Second + ")";
            }

            tableHeader.appendChild(GenerateHeaderCell(doc, "Unique ID") as IHTMLDOMNode);
            tableHeader.appendChild(GenerateHeaderCell(doc, "Name") as IHTMLDOMNode);
            tableHeader.appendChild(GenerateHeaderCell(doc, justificationName) as IHTMLDOMNode);
            tableHeader.appendChild(GenerateHeaderCell(doc, justificationNamePair) as IHTMLDOMNode);

            justifiedTable.appendChild(tableHeader as IHTMLDOMNode);
            var even = 0;
            foreach (var task in combinedJustifiedTasks)
            {
                var row = doc.createElement("tr") as HTMLTableRow;
                justifiedTable.appendChild(row as IHTMLDOMNode);
                row.className = even.Even() ? "even" : "odd";

                //Unique ID is special
                var uniqueId = task.UniqueIdentifier;
                var pipeIndex = task.UniqueIdentifier.IndexOf("|");
                if (pipeIndex != -1)
                {
                    uniqueId = uniqueId.Substring(pipeIndex + 1, uniqueId.Length - pipeIndex - 1);
                }

                // A side that did not justify this task shows an empty cell.
                var firstJust = justMapping[task.UniqueIdentifier].First ?? "";
                var secondJust = justMapping[task.UniqueIdentifier].Second ?? "";

                row.appendChild(GenerateTaskCellItem(doc, uniqueId) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, task.TaskName) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, firstJust) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, secondJust) as IHTMLDOMNode);
                even++;
            }

            body.appendChild(justifiedTable as IHTMLDOMNode);
        }

        /// <summary>
        /// Appends an anchor named after the sheet key, a heading and a seven-column task table to
        /// the body. It returns false and adds nothing when the list is null or empty, which tells
        /// the justified-table writers to add the anchor themselves.
        /// </summary>
        private bool GenerateTaskTable(HTMLDocument doc, string tableAnchorName, List<TaskInformation> tasks)
        {
            if (tasks == null || tasks.Count == 0) return false;
            // The anchor name matches the "#" plus sheet key href written into the report cell,
            // which makes the score a jump link to this section.
            var anchor = doc.createElement("<a name=\"" + tableAnchorName + "\">");
            var sheetHeader = doc.createElement("<h2>");
            sheetHeader.innerText = sheetNames[tableAnchorName];
            var body = doc.body as HTMLBody;
            body.appendChild(anchor as IHTMLDOMNode);
            body.appendChild(sheetHeader as IHTMLDOMNode);

            var table = doc.createElement("table") as HTMLTable;
            var headerRow = doc.createElement("tr") as HTMLTableRow;
            headerRow.className = "InfoHeader";
            headerRow.appendChild(GenerateHeaderCell(doc, "Unique ID") as IHTMLDOMNode);
            headerRow.appendChild(GenerateHeaderCell(doc, "Name") as IHTMLDOMNode);
            headerRow.appendChild(GenerateHeaderCell(doc, "Duration") as IHTMLDOMNode);
            headerRow.appendChild(GenerateHeaderCell(doc, "Start Date") as IHTMLDOMNode);
            headerRow.appendChild(GenerateHeaderCell(doc, "Finish Date") as IHTMLDOMNode);
            headerRow.appendChild(GenerateHeaderCell(doc, "Predecessors") as IHTMLDOMNode);
            headerRow.appendChild(GenerateHeaderCell(doc, "Resource Names") as IHTMLDOMNode);
            table.appendChild(headerRow as IHTMLDOMNode);

            var even = 0;
            foreach (var task in tasks)
            {
                var row = doc.createElement("tr") as HTMLTableRow;
                table.appendChild(row as IHTMLDOMNode);
                row.className = even.Even() ? "even" : "odd";

                //Unique ID is special
                var uniqueId = task.UniqueIdentifier;
                var pipeIndex = task.UniqueIdentifier.IndexOf("|");
                if (pipeIndex != -1)
                {
                    uniqueId = uniqueId.Substring(pipeIndex + 1, uniqueId.Length - pipeIndex - 1);
                }

                row.appendChild(GenerateTaskCellItem(doc, uniqueId) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, task.TaskName) as IHTMLDOMNode);
                // Dates are formatted with ToShortDateString, so their appearance follows the
                // current culture of the thread.
                row.appendChild(GenerateTaskCellItem(doc, task.Duration.ToString()) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, task.StartDate.ToShortDateString()) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, task.FinishDate.ToShortDateString()) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, task.Predecessors) as IHTMLDOMNode);
                row.appendChild(GenerateTaskCellItem(doc, task.ResourceNames) as IHTMLDOMNode);
                even++;
            }
            body.appendChild(table as IHTMLDOMNode);
            return true;
        }

        /// <summary>
        /// Builds a th element whose text is set through innerText, so the name is shown literally
        /// rather than parsed as markup.
        /// </summary>
        private IHTMLElement GenerateHeaderCell(HTMLDocument doc, string name)
        {
            var headerCell = doc.createElement("th");
            headerCell.innerText = name;
            return headerCell;
        }

        /// <summary>
        /// Builds a td element that holds the given text as literal text.
        /// </summary>
        private HTMLTableCell GenerateTaskCellItem(HTMLDocument doc, string name)
        {
            var headerCell = doc.createElement("td") as HTMLTableCell;
            headerCell.innerText = name;
            return headerCell;
        }

        /// <summary>
        /// Handles Matrix reports by replacing each brace-wrapped placeholder cell in the
        /// template's table rows. "{ScoringMatrix}" becomes a nested table that crosses row
        /// criteria against column criteria for the current key. Any other placeholder is resolved
        /// by RendererCommon.GetSingleFieldText. Failures are stored in LastError and make it
        /// return false.
        /// </summary>
        private bool GenerateMatrixReport(HTMLDocument doc)
        {
            var result = true;
            var body = doc.body as HTMLBody;
            var tables = body.getElementsByTagName("tr");
            HTMLTable hTMLTable = null;
            // Braces and spaces are trimmed from both ends, so "{ ScoringMatrix }" and
            // "{scoringmatrix}" match alike after lowercasing.
            var textTrimChars = new char[] { '{', '}', ' ' };

            try
            {
                foreach (var element in tables)
                {
                    if ((element as HTMLTableRow) != null)
                    {
                        var row = element as HTMLTableRow;
                        if (row != null && row.cells != null && row.cells.length > 0)
                        {
                            foreach (var cell in row.cells)
                            {
                                if ((cell as HTMLTableCell) != null)
                                {
                                    var cellObject = cell as HTMLTableCell;
                                    // Only cells whose trimmed text starts with "{" and ends with
                                    // "}" are treated as placeholders. All other cells are left
                                    // untouched.
                                    if (!string.IsNullOrEmpty(cellObject.innerText) && cellObject.innerText.Trim().StartsWith("{") && cellObject.innerText.Trim().EndsWith("}"))
                                    {
                                        var reportText = cellObject.innerText.Trim(textTrimChars).ToLower();
                                        if (reportText == "scoringmatrix")
                                        {
                                            cellObject.innerText = "";
                                            var newElement = doc.createElement("table");
                                            cellObject.appendChild(newElement as IHTMLDOMNode);
                                            hTMLTable = newElement as HTMLTable;
                                            var headerRow = doc.createElement("tr");
                                            var headerRowHtml = (headerRow as HTMLTableRow);
                                            var firstCell = doc.createElement("td");
                                            headerRowHtml.appendChild(firstCell as IHTMLDOMNode);
                                            // Output items with a positive ColumnNumber form the
                                            // columns and those with a positive RowNumber form the
                                            // rows, each in ascending order. The two filters are
                                            // independent, so one item can be both a row and a
                                            // column.
                                            var columns = reportOutput.OutputItems.Where(p => p.ColumnNumber > 0).OrderBy(p => p.ColumnNumber).ToList();
                                            var rows = reportOutput.OutputItems.Where(p => p.RowNumber > 0).OrderBy(p => p.RowNumber).ToList();

                                            foreach (var column in columns)
                                            {
                                                var newTableCellElement = doc.createElement("td") as IHTMLDOMNode;
                                                headerRowHtml.appendChild(newTableCellElement);
                                                var headerCell = newTableCellElement as HTMLTableCell;

                                                headerCell.innerText = column.Criteria.Name;
                                            }

                                            hTMLTable.appendChild(headerRow as IHTMLDOMNode);

                                            foreach (var mrow in rows)
                                            {
                                                var newTableRowElement = doc.createElement("tr") as IHTMLDOMNode;
                                                var newTableColumnHeaderElement = doc.createElement("td") as IHTMLDOMNode;
                                                newTableRowElement.appendChild(newTableColumnHeaderElement);
                                                var headerCell = newTableColumnHeaderElement as HTMLTableCell;

                                                headerCell.innerText = mrow.Criteria.Name;

                                                foreach (var columnOutputItem in columns)
                                                {
                                                    var newTableCellElement = doc.createElement("td") as IHTMLDOMNode;
                                                    newTableRowElement.appendChild(newTableCellElement);
                                                    var newtableCell = newTableCellElement as HTMLTableCell;

                                                    // The score counts the row-side matched IDs also
                                                    // found on the column side. For example, row IDs
                                                    // {1,2,3} and column IDs {2,3,4} give "2".
                                                    var matchingIds = mrow.Score[key].MatchedIds;
                                                    var matching = matchingIds.Where(v => columnOutputItem.Score[key].MatchedIds.Contains(v)).ToList();
                                                    var scoreStr = matching.Count.ToString();
                                                    // The cell is marked justified if either the row
                                                    // score or the column score was affected by
                                                    // justification.
                                                    if (mrow.Score[key].AffectedByJustification || columnOutputItem.Score[key].AffectedByJustification)
                                                    {
                                                        scoreStr += " (justified)";
                                                    }

                                                    var pair = new Pair<List<TaskInformation>, List<TaskInformation>>(
                                                        mrow.Score[key].JustifiedTasks,
                                                        columnOutputItem.Score[key].JustifiedTasks);

                                                    var justPair = new Pair<string, string>(
                                                        mrow.Criteria.AllowsJustification ? mrow.Criteria.JustificationField : null,
                                                        columnOutputItem.Criteria.AllowsJustification ? columnOutputItem.Criteria.JustificationField : null);

                                                    // An inner join on UniqueIdentifier that keeps the
                                                    // row-side task, so the sheet lists the tasks
                                                    // matched by both criteria.
                                                    var matchedTasks = mrow.Score[key].MatchedTasks.Join(columnOutputItem.Score[key].MatchedTasks, t => t.UniqueIdentifier, o => o.UniqueIdentifier, (t, o) => t).ToList();

                                                    // A fresh GUID per cell keys the sheet registries
                                                    // and serves as both the link target and the sheet's
                                                    // anchor name.
                                                    var sheetKey = Guid.NewGuid().ToString();
                                                    if (createTaskSheet)
                                                    {
                                                        // When task sheets are requested, a sheet is registered
                                                        // for every cell, even when no link is created for it,
                                                        // so task sheets are emitted for cells whose score is
                                                        // not linked.
                                                        justifiedPairInformation.Add(sheetKey, pair);
                                                        justificationFieldPairMap.Add(sheetKey, justPair);
                                                        sheetInformation.Add(sheetKey, matchedTasks);
                                                        sheetNames.Add(sheetKey, mrow.Criteria.Name + "/" + columnOutputItem.Criteria.Name); 

                                                        // Because && binds tighter than ||, a link is made
                                                        // when the column's raw score is positive and tasks
                                                        // were matched, or when either side has justified
                                                        // tasks. Otherwise the plain score text is shown.
                                                        if (columnOutputItem.Score[key].Raw > 0 &&
                                                            matchedTasks.Count > 0 ||
                                                            (pair.First.Count > 0 ||
                                                             pair.Second.Count > 0))
                                                        {
                                                            var node = doc.createElement("a") as IHTMLDOMNode;
                                                            newTableCellElement.appendChild(node);
                                                            var newtablea = node as HTMLAnchorElement;

                                                            newtablea.href = "#" + sheetKey;
                                                            newtablea.innerText = scoreStr;
                                                        }
                                                        else
                                                        {
                                                            newtableCell.innerHTML = scoreStr;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        newtableCell.innerHTML = scoreStr;
                                                    }
                                                }
                                                hTMLTable.appendChild(newTableRowElement);
                                            }
                                            // Moves to the next cell so the matrix placeholder is
                                            // not also passed to GetSingleFieldText.
                                            continue;
                                        }

                                        // Any other placeholder is replaced by the text for that
                                        // lowercased field name for the current key.
                                        cellObject.innerText =
                                            RendererCommon.GetSingleFieldText(reportText
                                            , InternalReportType.Matrix , reportOutput, key);

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToFormattedExceptionString();
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Handles Comparison reports by building one nested table with a row per output item and a
        /// column per project, showing each project's raw score for that criterion. Other
        /// placeholders are resolved without a key. Failures are stored in LastError and make it
        /// return false.
        /// </summary>
        private bool GenerateComparisonReport(HTMLDocument doc)
        {
            var result = true;
            var body = doc.body as HTMLBody;
            var tables = body.getElementsByTagName("tr");
            var textTrimChars = new char[] { '{', '}', ' ' };
            HTMLTable hTMLTable = null;

            try
            {
                foreach (var element in tables)
                {
                    if ((element as HTMLTableRow) != null)
                    {
                        var row = element as HTMLTableRow;
                        if (row != null && row.cells != null && row.cells.length > 0)
                        {
                            foreach (var cell in row.cells)
                            {
                                if ((cell as HTMLTableCell) != null)
                                {
                                    var cellObject = cell as HTMLTableCell;
                                    if (!string.IsNullOrEmpty(cellObject.innerText) && cellObject.innerText.Trim().StartsWith("{") && cellObject.innerText.Trim().EndsWith("}"))
                                    {
                                        var reportText = cellObject.innerText.Trim(textTrimChars).ToLower();
                                        if (reportText == "scoringmatrix")
                                        {
                                            cellObject.innerText = "";
                                            var newElement = doc.createElement("table");
                                            cellObject.appendChild(newElement as IHTMLDOMNode);
                                            hTMLTable = newElement as HTMLTable;
                                            var headerRow = doc.createElement("tr");
                                            var headerRowHtml = (headerRow as HTMLTableRow);
                                            var firstCell = doc.createElement("td");
                                            headerRowHtml.appendChild(firstCell as IHTMLDOMNode);
                                            var keys = new List<ExtractedTaskInformation>();

                                            // The projects of the first output item define the
                                            // columns, so at least one output item is needed. An
                                            // empty list throws and lands in the catch below.
                                            foreach (ExtractedTaskInformation inforKey in reportOutput.OutputItems[0].FullScoresByProject.Keys)
                                            {
                                                keys.Add(inforKey);
                                            }

                                            var keyIndex = 0;
                                            foreach (ExtractedTaskInformation extractedKey in keys)
                                            {
                                                var newTableCellElement = doc.createElement("td") as IHTMLDOMNode;
                                                headerRowHtml.appendChild(newTableCellElement);
                                                var newtableCell = newTableCellElement as HTMLTableCell;

                                                // Comparison runs with a null key, so the header
                                                // labels come from reportOutput.ProjectKeys by
                                                // position. The cells below follow the order of the
                                                // dictionary keys.
                                                if (key == null)
                                                {
                                                    newtableCell.innerText = ReportUtils.GetDisplayName(reportOutput.ProjectKeys[keyIndex].TaskProviderId, reportOutput.ProjectKeys[keyIndex].ProjectItemData, true); 
                                                    keyIndex++;
                                                }
                                                else
                                                {
                                                    newtableCell.innerText = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true);
                                                }
                                            }
                                            hTMLTable.appendChild(headerRow as IHTMLDOMNode);

                                            foreach (var row3 in reportOutput.OutputItems)
                                            {
                                                var newTableRowElement = doc.createElement("tr") as IHTMLDOMNode;
                                                var newTableTableRowCellElement = doc.createElement("td") as IHTMLDOMNode;
                                                newTableRowElement.appendChild(newTableTableRowCellElement);

                                                var tableRowCell = newTableTableRowCellElement as HTMLTableCell;

                                                tableRowCell.innerText = row3.Criteria.Name;

                                                foreach (ExtractedTaskInformation extractedKey in keys)
                                                {
                                                    // Looks up this project's score list for the
                                                    // criterion. A missing project key throws
                                                    // KeyNotFoundException into the catch below.
                                                    var row2 = row3.FullScoresByProject[extractedKey];

                                                    foreach (var score in row2)
                                                    {
                                                        // Only scores whose CriteriaId equals the
                                                        // criterion's FilterId get a cell. A project with no
                                                        // such score gets no cell, and one with several gets
                                                        // several.
                                                        if (score.CriteriaId == row3.Criteria.FilterId)
                                                        {

                                                            var newTableCellElement = doc.createElement("td") as IHTMLDOMNode;
                                                            newTableRowElement.appendChild(newTableCellElement);
                                                            var newtableCell = newTableCellElement as HTMLTableCell;
                                                            // Raw is formatted with one decimal place, so 3
                                                            // becomes "3.0".
                                                            var scoreStr = score.Raw.ToString("f1");
                                                            if (score.AffectedByJustification)
                                                            {
                                                                scoreStr += " (justified)";
                                                            }

                                                            if (createTaskSheet)
                                                            {
                                                                // Here only cells with a positive raw or justified
                                                                // score register a task sheet and become links. The
                                                                // Simple report, by contrast, registers a sheet for
                                                                // every name cell.
                                                                if (score.Raw > 0 || score.Justified > 0)
                                                                {
                                                                    var sheetKey = Guid.NewGuid().ToString();
                                                                    sheetInformation.Add(sheetKey, score.MatchedTasks);
                                                                    justifiedInformation.Add(sheetKey, score.JustifiedTasks);
                                                                    justificationFieldMap.Add(sheetKey, row3.Criteria.JustificationField);
                                                                    sheetNames.Add(sheetKey, row3.Criteria.Name);

                                                                    var node = doc.createElement("a") as IHTMLDOMNode;
                                                                    newTableCellElement.appendChild(node);
                                                                    var newtablea = node as HTMLAnchorElement;

                                                                    newtablea.href = "#" + sheetKey;
                                                                    newtablea.innerText = scoreStr;

                                                                }
                                                                else
                                                                {
                                                                    newtableCell.innerHTML = scoreStr;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                newtableCell.innerHTML = scoreStr;
                                                            }
                                                        }
                                                    }
                                                    // Appending the same row element again moves it to
                                                    // the end rather than duplicating it, so the row
                                                    // appears once in the table.
                                                    hTMLTable.appendChild(newTableRowElement);
                                                }
                                            }
                                            continue;
                                        }

                                        // Non-matrix placeholders are resolved with a null key
                                        // because comparison output covers all projects.
                                        cellObject.innerText =
                                            RendererCommon.GetSingleFieldText(reportText.ToLower()
                                            , InternalReportType.Comparison, reportOutput, null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToFormattedExceptionString();
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Handles Simple reports in three ways. A "{Criteria.field}" cell is filled from the named
        /// output item. The first row holding a bare per-criterion field such as "{score}" becomes
        /// a template, repeated once per output item in SortOrder. Other bare fields go to
        /// GetSingleFieldText. Errors are stored in LastError and make it return false.
        /// </summary>
        private bool GenerateSimpleReport(mshtml.HTMLDocument doc)
        {
            var body = doc.body as HTMLBody;
            var tables = body.getElementsByTagName("tr");
            var textTrimChars = new char[] { '{', '}', ' ' };
            var hasCriteria = false;
            var sheetRowMade = false;
            var result = true;
            // This dictionary is built before the try block, so duplicate criteria names make
            // ToDictionary throw straight out to HandleReportOutput's catch.
            var outputDictionary = reportOutput.OutputItems.ToDictionary(p => p.Criteria.Name, p => p);

            try
            {
                foreach (IHTMLElement element in tables)
                {
                    if ((element as HTMLTableRow) != null)
                    {
                        var row = element as HTMLTableRow;
                        if (row != null && row.cells != null && row.cells.length > 0)
                        {
                            foreach (var cell in row.cells)
                            {
                                if ((cell as HTMLTableCell) != null)
                                {
                                    var cellObject = cell as HTMLTableCell;
                                    if (!string.IsNullOrEmpty(cellObject.innerText) && cellObject.innerText.Trim().StartsWith("{") && cellObject.innerText.Trim().EndsWith("}"))
                                    {
                                        // A period marks the "{Criteria.field}" form. The criteria
                                        // name is everything before the first period.
                                        var periodIndex = cellObject.innerText.IndexOf(".");
                                        if (periodIndex > -1)
                                        {
                                            // "{Late Tasks.Score}" yields the criteria "Late
                                            // Tasks" and the field "Score", which is lowercased
                                            // before lookup.
                                            var criteriaName = cellObject.innerText.Substring(0, periodIndex).Trim(textTrimChars);
                                            var reportText = cellObject.innerText.Substring(periodIndex + 1, cellObject.innerText.Length - periodIndex - 1).Trim(textTrimChars);

                                            // An unknown criteria name throws
                                            // KeyNotFoundException, which the catch below handles.
                                            var outputItem = outputDictionary[criteriaName];
                                            cellObject.innerText = RendererCommon.GetFieldText(reportText.ToLower(), InternalReportType.Simple, outputItem, key);

                                        }
                                        else
                                        {
                                            // Without a period, the whole trimmed, lowercased text
                                            // is the field name.
                                            var reportText = cellObject.innerText.Trim(textTrimChars).ToLower();
                                            switch (reportText)
                                            {
                                                case "name":
                                                case "description":
                                                case "count":
                                                case "justified":
                                                case "threshold1":
                                                case "threshold2":
                                                case "gradetype":
                                                case "score":
                                                    hasCriteria = true;
                                                    break;
                                            }
                                            // Only the first qualifying row becomes the template.
                                            // hasCriteria is not cleared afterwards, so later bare
                                            // fields fall through to GetSingleFieldText.
                                            if (hasCriteria && !sheetRowMade)
                                            {
                                                sheetRowMade = true;
                                                var tdNames = new List<string>();
                                                // Every td of the template row, braced or not,
                                                // contributes a lowercased field name by position,
                                                // and this list drives every generated row.
                                                var tds = row.getElementsByTagName("td");
                                                foreach (var elementTd in tds)
                                                {
                                                    if ((elementTd as HTMLTableCell) != null)
                                                    {
                                                        var tdcell = elementTd as HTMLTableCell;
                                                        tdNames.Add(tdcell.innerText.Trim(textTrimChars).ToLower());
                                                    }
                                                }

                                                var firstCell = true;
                                                IHTMLElementCollection tablecell = null;
                                                // The first output item fills the template row's own
                                                // cells. Each later item gets a new row with the
                                                // same number of cells.
                                                foreach (var outputItem in reportOutput.OutputItems.OrderBy(p => p.SortOrder))
                                                {
                                                    if (firstCell)
                                                    {
                                                        firstCell = false;
                                                        tablecell = row.getElementsByTagName("td");
                                                    }
                                                    else
                                                    {
                                                        var newtableRowElement = doc.createElement("tr") as IHTMLDOMNode;
                                                        foreach (var tdElement in tdNames)
                                                        {
                                                            var newTableCellElement = doc.createElement("td") as IHTMLDOMNode;
                                                            newtableRowElement.appendChild(newTableCellElement);
                                                        }
                                                        // New rows are appended at the end of the template
                                                        // row's table section, not directly after the
                                                        // template row.
                                                        if (element.parentElement is HTMLTableSection)
                                                        {
                                                            var tableSection =
                                                                element.parentElement as HTMLTableSection;
                                                            tableSection.appendChild(newtableRowElement);
                                                        }
                                                        // The new row's cells are collected the same way as
                                                        // the template's, so index lines up with tdNames.
                                                        tablecell = ((HTMLTableRow)(newtableRowElement)).getElementsByTagName(("td"));
                                                    }

                                                    var index = 0;
                                                    foreach (IHTMLElement tableCell2 in tablecell)
                                                    {
                                                        if ((tableCell2 as HTMLTableCell) != null)
                                                        {
                                                            var tcell = tableCell2 as HTMLTableCell;
                                                            var scores = outputItem.Score[key];

                                                            // With task sheets enabled, the "name" column
                                                            // registers a sheet for every output item. It links
                                                            // the name only when the raw or justified score is
                                                            // positive.
                                                            if (tdNames[index].ToLower() == "name" && createTaskSheet)
                                                            {
                                                                var sheetKey = Guid.NewGuid().ToString();
                                                                sheetInformation.Add(sheetKey, scores.MatchedTasks);
                                                                justifiedInformation.Add(sheetKey, scores.JustifiedTasks);
                                                                justificationFieldMap.Add(sheetKey, outputItem.Criteria.JustificationField);
                                                                sheetNames.Add(sheetKey, outputItem.Criteria.Name);
                                                                if (scores.Raw > 0 || scores.Justified > 0)
                                                                {
                                                                    tcell.innerText = "";
                                                                    var anchorNode = doc.createElement("a") as IHTMLDOMNode;
                                                                    (tcell as IHTMLDOMNode).appendChild(anchorNode);
                                                                    var anchorElement = anchorNode as HTMLAnchorElement;
                                                                    anchorElement.href = "#" + sheetKey;
                                                                    anchorElement.innerText = RendererCommon.GetFieldText(tdNames[index], InternalReportType.Simple, outputItem, key);
                                                                }
                                                                else
                                                                {
                                                                    tcell.innerText = RendererCommon.GetFieldText(tdNames[index], InternalReportType.Simple, outputItem, key);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                tcell.innerText = RendererCommon.GetFieldText(tdNames[index], InternalReportType.Simple, outputItem, key);
                                                            }

                                                            index++;
                                                        }
                                                    }

                                                }
                                                // Skips the single-field handling for this template
                                                // cell, which is already filled.
                                                continue;
                                            }

                                            // periodIndex is -1 on this branch, so the substring
                                            // starts at 0 and the whole field name is used.
                                            var criteriaField = reportText.Substring(periodIndex + 1, reportText.Length - periodIndex - 1).Trim(textTrimChars);
                                            cellObject.innerText = RendererCommon.GetSingleFieldText(criteriaField.ToLower(), InternalReportType.Simple, null, key);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.ToFormattedExceptionString();
                // Releases waiters on the parse event early. HandleReportOutput sets it again in
                // its finally block.
                htmlParseDone.Set();
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Sets htmlLoadDone, which RunReport waits on before navigating to the template.
        /// </summary>
        void browser_Initialized(object sender, EventArgs e)
        {
            htmlLoadDone.Set();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
