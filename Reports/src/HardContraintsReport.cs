/*
 * Builds a Word document that lists tasks with hard date constraints. RunReport checks that Word
 * is installed, then calls Generate once per project in the input and records an OutputDefinition
 * for each project that succeeds. Generate opens the report template in a shared Word instance,
 * sorts tasks by constraint type, writes a heading block and a five-row summary table, and calls
 * AddTableItem for each constraint type. AddTableItem appends a detail table on a new page,
 * bookmarks it and links the summary cell to it. Errors are reported through LastError and
 * HadError, which ResetError clears at the start of each run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using System.IO;
using System.Windows;
using System.Reflection;

using Microsoft.Office.Interop.Word;

using SPA.Reports.ViewModel;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;

namespace Reports
{
	public class HardContraintsReport : ISPAReport
	{
		private bool hadError = false;
		/// <summary>
		/// Started by Generate the first time it is needed and then kept, so later projects and
		/// DisplayReport reuse the same Word instance.
		/// </summary>
		private Microsoft.Office.Interop.Word._Application app;
		private List<OutputDefinition> finalOutputs;

		//Used by Word parameters
		private object missing = System.Type.Missing;
		/// <summary>
		/// Word interop methods take optional arguments as ref object, so these values live in
		/// fields that can be passed by reference. missing (System.Type.Missing) leaves an argument
		/// at Word's default.
		/// </summary>
		private object otrue = true;
		private object ofalse = false;

		ReportUtils reportUtils = new SPAInternal.ReportUtils();

		// Used to create unique bookmarks in the report
		private int tableId = 1;

		#region ISPAReport Members

		public string Id
		{
			get { return "{08BFEAF5-42F8-417f-89F9-E2ADED28D437}"; }
		}

		public bool IsProFeature
		{
			get { return false; }
		}

		public string ReportName
		{
			get { return "Hard Constraints Report"; }
		}

		public string ReportDescription
		{
			get { return "A custom report that outlines hard constraints such as MFO, MSO, SNLT, FNLT."; }
		}

		public bool DisplayReport()
		{
			bool success = true;

			try
			{
				// The Word instance may already have been closed by the user. Any exception from
				// touching it becomes a false return and a message telling the user to save the
				// report through Analyze instead.
				if (app != null && app.ActiveWindow != null)
				{
					OfficeUtils.ForceWordToForeground(app);
				}
			}
			catch (Exception e)
			{
				success = false;
				lastError = e.Message + ".  You may have already closed Microsoft Word.  To view the report, please select Analyze and save the report.";
			}

			return success;
		}

		public bool RunReport(
			Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks,
			Dictionary<ExtractedTaskInformation, List<Score>> scores,
			object data)
		{
			// Clears lastError and hadError so the results of an earlier run do not carry over
			// into this one.
			ResetError();

			// Look up the file name
			string fileName = "";

			try
			{
				// Bail out if Word is not installed
				if (false == OfficeUtils.IsWordInstalled())
				{
					lastError = "Microsoft Word is not installed on this computer.  The Hard Constraints report requires Microsoft Word.";
					return false;
				}

				if (tasks.Count > 0)
				{
					// With one project the heading shows that project's name. With several, every
					// generated document gets the heading "Multiple files".
					if (tasks.Count == 1)
					{
						fileName = tasks.Keys.First().ProjectItemData.Name;
					}
					else if (tasks.Count > 1)
					{
						fileName = "Multiple files";
					}
					else
					{
						fileName = "No files";
					}

					foreach (var pi in tasks.Keys)
					{
						// t[0] supplies the status date, so every task list must hold at least one
						// task. An empty list throws, and the catch below turns that into hadError
						// and a false return.
						var t = tasks[pi];
						// If Generate fails, RunReport returns false at once. lastError keeps the
						// message Generate set, hadError stays false, later projects are not
						// processed, and outputs already added remain.
						if (Generate(t, t[0].StatusDate, fileName) == false)
						{
							return false;
						}

						// Add the file to the final outputs
						FinalOutputs.Add(new OutputDefinition()
						{
							HasOutputFile = true,
							DisplayName = ReportUtils.GetDisplayName(pi.TaskProviderId, pi.ProjectItemData, false),
							ProjectItem = pi.ProjectItem,
							HasOutputDisplay = false,
							OutputFileName = "internal",
							SmallImageFile = "Word.png",
						});
					}
				}
				else
				{
					lastError = "No tasks to analyze";
					return false;
				}
			}
			catch (Exception ex)
			{
				// Only exceptions that reach this catch set hadError; the early false returns
				// above leave it false.
				hadError = true;
				lastError = ex.Message;
			}

			return !hadError;
		}

		public bool Generate(List<IBelrovelTask> tasks, DateTime statusDate, string fileName)
		{
			// Hard Constraint Types
			Dictionary<string, IBelrovelTask> mustFinishOn = new Dictionary<string, IBelrovelTask>(StringComparer.OrdinalIgnoreCase);
			// Keys are task unique IDs, compared without regard to case. A duplicate ID within one
			// constraint type makes Add throw, which ends Generate with false and the formatted
			// exception in lastError.
			Dictionary<string, IBelrovelTask> mustStartOn = new Dictionary<string, IBelrovelTask>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, IBelrovelTask> startNoLaterThan = new Dictionary<string, IBelrovelTask>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, IBelrovelTask> finishNoLaterThan = new Dictionary<string, IBelrovelTask>(StringComparer.OrdinalIgnoreCase);

			// Bookmarks are named table1, table2 and so on within each new document, so the
			// counter restarts on every call.
			tableId = 1;
			bool returnValue = true;

			try
			{
				// Start up Word if necessary
				if (app == null)
				{
					app = reportUtils.StartWord();
				}

				// Make Word visible
				app.Visible = true;

				if (app == null)
				{
					lastError = "Error launching Microsoft Word";
					return false;
				}

				// Open the report template
				string dotFileNameAndPath = Path.Combine(Win32Helper.GetSPATemplateLocation(), "Hard Constraints Report.dot");

				Object oTemplatePath = dotFileNameAndPath;
				// The third and fourth arguments of Open are ReadOnly and AddToRecentFiles, so the
				// template opens read-only and is kept off Word's recent-files list.
				Document doc = app.Documents.Open(ref oTemplatePath, ref missing, ref otrue,
					ref ofalse, ref missing, ref missing, ref missing, ref missing, ref missing,
					ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

				//Sort tasks into their respective lists
				foreach (var task in tasks)
				{					
					// Tasks with any other constraint type are skipped and appear in no table.
					switch (task.ConstraintType)
					{
						case ConstraintType.MUST_FINISH_ON:
							mustFinishOn.Add(task.UniqueID, task);
							break;
						case ConstraintType.MUST_START_ON:
							mustStartOn.Add(task.UniqueID, task);
							break;
						case ConstraintType.START_NO_LATER_THAN:
							startNoLaterThan.Add(task.UniqueID, task);
							break;
						case ConstraintType.FINISH_NO_LATER_THAN:
							finishNoLaterThan.Add(task.UniqueID, task);
							break;							
					}
				}

				// GoTo with wdGoToPage and wdGoToLast moves to the last page. EndKey over wdStory
				// then puts the selection at the very end of the document, where the heading text
				// is typed.
				Object unit = WdGoToDirection.wdGoToLast;
				Object item = WdGoToItem.wdGoToPage;
				doc.GoTo(ref item, ref unit, ref missing, ref missing);
								
				Object units = WdUnits.wdStory;
				doc.ActiveWindow.Selection.EndKey(ref units, ref missing);
				doc.ActiveWindow.Selection.TypeText("Project Filename: " + fileName);
				doc.ActiveWindow.Selection.TypeParagraph();
	
				string statusDateString;
				// A status date of DateTime.MinValue prints as nothing after the label. Any other
				// date uses the current culture's short date format.
				if (statusDate == DateTime.MinValue)
				{
					statusDateString = string.Empty;
				}
				else
				{
					statusDateString = statusDate.ToShortDateString();
				}

				doc.ActiveWindow.Selection.TypeText(String.Format("Project Status Date:{0}", statusDateString));
				doc.ActiveWindow.Selection.TypeParagraph();

				//Create the first table
				doc.ActiveWindow.Selection.TypeParagraph();
				// The summary table is used as five rows of two cells: a header row, then rows 2
				// to 5 for the four constraint types, in the order they are passed to
				// AddTableItem.
				Table table = reportUtils.CreateWordTable(doc, 2, 5, WdTableFormat.wdTableFormatElegant);
				table.Rows[1].Cells[1].Range.Text = "Hard Constraint";
				table.Rows[1].Cells[2].Range.Text = "Tasks";

				// The last argument picks the date the detail table shows: the finish date for
				// Must Finish On and Finish No Later Than, the start date for the other two.
				AddTableItem(2, table, "Must Finish On (Date)", mustFinishOn, doc, true);
				AddTableItem(3, table, "Must Start On (Date)", mustStartOn, doc, false);
				AddTableItem(4, table, "Start No Later Than (Date)", startNoLaterThan, doc, false);
				AddTableItem(5, table, "Finish No Later Than (Date)", finishNoLaterThan, doc, true);

				app.Visible = true;
				OfficeUtils.ForceWordToForeground(app);
			}
			catch (Exception ex)
			{
				lastError = ex.ToFormattedExceptionString();
				returnValue = false;
			}

			return returnValue;
		}

		/// <summary>
		/// Fills one summary row. With no tasks, the Tasks cell just shows 0. Otherwise it appends
		/// a page break, the constraint name and a four-column detail table at the end of the
		/// document, bookmarks the table as table plus tableId, and turns the summary cell into a
		/// hyperlink to that bookmark.
		/// </summary>
		private void AddTableItem(int row, Table table, string itemName, Dictionary<string, IBelrovelTask> items, Document doc, bool useFinish)
		{
			table.Rows[row].Cells[1].Range.Text = itemName;
			if (items.Count > 0)
			{
				Object units = WdUnits.wdStory;
				doc.ActiveWindow.Selection.EndKey(ref units, ref missing);
				Object breakType = WdBreakType.wdPageBreak;
				doc.ActiveWindow.Selection.Range.InsertBreak(ref breakType);
				doc.ActiveWindow.Selection.EndKey(ref units, ref missing);
				doc.ActiveWindow.Selection.TypeText(itemName);

				// One header row plus one row per task: three tasks give a four-row table with
				// data in rows 2 to 4.
				Table innerTable = reportUtils.CreateWordTable(doc, 4, items.Count + 1, WdTableFormat.wdTableFormatWeb1);

				Object bookmarkName = "table" + tableId.ToString();
				Object docRange = innerTable.Range;
				doc.Bookmarks.Add(bookmarkName.ToString(), ref docRange);

				innerTable.Rows[1].Cells[1].Range.Text = "Task";
				innerTable.Rows[1].Cells[2].Range.Text = "ID";
				innerTable.Rows[1].Cells[3].Range.Text = "Unique ID";
				innerTable.Rows[1].Cells[4].Range.Text = itemName;

				int i = 2;

				// Rows follow the dictionary's key enumeration order, with i starting just below
				// the header row.
				foreach (string key in items.Keys)
				{
					IBelrovelTask t = items[key];
					// The unique ID without its qualifier, as the other reports show it.
					string uid = t.StrippedUniqueID();

					innerTable.Rows[i].Cells[1].Range.Text = t.Name;
					innerTable.Rows[i].Cells[2].Range.Text = t.ID;
					innerTable.Rows[i].Cells[3].Range.Text = uid;

					if (useFinish)
					{
						innerTable.Rows[i].Cells[4].Range.Text = t.Finish.ToShortDateString();
					}
					else
					{
						innerTable.Rows[i].Cells[4].Range.Text = t.Start.ToShortDateString();
					}

					i++;
				}

				// Add a hyperlink tieing the cell to the new table
				Object address = items.Count.ToString();
				// In Hyperlinks.Add the bookmark name is the SubAddress, so the link jumps within
				// the document. The count is the TextToDisplay, so three tasks show as "3".
				doc.Hyperlinks.Add(table.Rows[row].Cells[2].Range, ref missing, ref bookmarkName, ref missing, ref address, ref missing);

				// Incremented only when a detail table was created, so bookmark numbers stay
				// consecutive.
				tableId++;
			} else
			{
				table.Rows[row].Cells[2].Range.Text = items.Count.ToString();
			}
		}

		#region ISPAReport Members


		public bool HadError
		{
			get { return hadError; }
		}

		private string lastError = "";
		public string LastError
		{
			get { return lastError; }
		}


		public bool NeedsReportSettings
		{
			get { return false; }
		}

		public bool BuiltInRenderer
		{
			get { return true; }
		}

		public bool HasCustomReportSettingsControl
		{
			get { return false; }
		}

		public UserControl GetCustomReportSettingsControl(string id)
		{
			return null;
		}

		#endregion

		#region ISPAReport Members

		public List<string> SupportedRenderers
		{
			get
			{		
				return new List<string>() { "{6C818566-AED2-43eb-B7ED-43518425623C}" };
			}
		}

		public List<string> DefaultRenderers
		{
			get { return null; }
		}
		#endregion

		#region ISPAReport Members

		public List<OutputDefinition> FinalOutputs
		{
			// Created on first read and then kept. RunReport appends to it and nothing here clears
			// it, so outputs build up across runs on the same instance.
			get
			{
					// Make sure not null.
					if (finalOutputs == null)
					{
						finalOutputs = new List<OutputDefinition>();
					}


					return finalOutputs;
			}
		}

		#endregion

		public bool RequiresReportItems
		{
			get { return true; }
		}
		#endregion

		#region ISPAReport Members


		public bool HasInternalCriteria
		{
			get { return false; }
		}

		/// <summary>
		/// Returns a list of <see cref="SPACommon.Objects.Criteria"/> used by the report.
		/// </summary>
		/// <returns>List of <see cref="SPACommon.Objects.Criteria"/> objects
		/// (or null if not defined for the report).</returns>
		/// <param name="id">The ID of the report item to get criteria for.</param>
		public List<SPACommon.Objects.Criteria> GetReportCriteria(string id)
		{
			return null;
		}

		/// <summary>
		/// Gets a value indicating whether or not the report should handle the
		/// scoring of items (true) or if the report host framework should handle the
		/// scoring of report items (false).
		/// </summary>
		public bool ReportHandlesScore
		{
			get { return false; }
		}

		public bool RequiresInitialSetup
		{
			get { return false; }
		}

		public bool SaveInitialSettings(string id)
		{
			throw new NotImplementedException();
		}

		public object GetInitialSettings(string id)
		{
			throw new NotImplementedException();
		}

		private void ResetError()
		{
			// Called only at the start of RunReport. DisplayReport and Generate set lastError
			// without clearing it first.
			lastError = "";
			hadError = false;
		}

		#endregion
	}
}
