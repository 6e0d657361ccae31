/*
 * Writes criteria scores to Excel through COM interop, one new workbook per project key of a
 * ReportOutput; with no output given, the window only collects options. Generate hands each
 * project to GenerateExcelForProjectKey. That method writes the header row with
 * SetupColumnHeaders, then one row per criterion built by CreateReportItemCells. Both build their
 * cell lists from the same checkboxes, so the header and data column layouts stay aligned. Each
 * band maps to a fixed pale fill with dark text, and GetRangeText turns a criterion's thresholds
 * into the green, yellow and red range labels. SetCell writes each cell's text, fill, font weight
 * and font color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Microsoft.Office.Interop.Excel;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using MSExcel = Microsoft.Office.Interop.Excel;

namespace Reports {
	public partial class ExcelAnalyzerTable : System.Windows.Window {
		/// <summary>
		/// Null after the parameterless constructor; Generate checks it to decide between accepting
		/// options and writing workbooks.
		/// </summary>
		private ReportOutput reportOutput;
		/// <summary>
		/// Header cells of the latest sheet; cleared and rebuilt by every SetupColumnHeaders call.
		/// </summary>
		private List<CellInformation> columnInformation = new List<CellInformation>();
		/// <summary>
		/// The background values double as band keys: CreateReportItemCells passes them to
		/// GetRangeText, which identifies the band by comparing against these same fields.
		/// </summary>
		private Color greenForeground = Color.FromArgb(0, 97, 0);
		private Color greenBackground = Color.FromArgb(198, 239, 206);
		private Color yellowForeground = Color.FromArgb(156, 101, 0);
		private Color yellowBackground = Color.FromArgb(255, 235, 156);
		private Color redForeground = Color.FromArgb(156, 0, 6);
		private Color redBackground = Color.FromArgb(255, 199, 206);
        /// <summary>
        /// Excel instance started on first use and reused for every later project and click.
        /// </summary>
        private _Application app;
		/// <summary>
		/// Passed for optional COM arguments, so Workbooks.Add creates a default workbook.
		/// </summary>
		private object missing = System.Type.Missing;
		private ReportUtils reportUtils = new ReportUtils();

		/// <summary>
		/// Opens the window as an options dialog: Generate only accepts the options, which the
		/// caller reads back from the properties below.
		/// </summary>
		public ExcelAnalyzerTable() {
			Owner = System.Windows.Application.Current.MainWindow;
			InitializeComponent();
		}

		/// <summary>
		/// Opens the window to write the workbook of each project of the report output.
		/// </summary>
		public ExcelAnalyzerTable(ReportOutput reportOutput) : this() {
			this.reportOutput = reportOutput;
		}

		/// <summary>
		/// Each option reads true only when its checkbox is checked; an indeterminate (null) state
		/// reads as false.
		/// </summary>
		public bool BoldRedTasks {
			get { return checkBoxBoldRedTasks.IsChecked == true; }
			set { checkBoxBoldRedTasks.IsChecked = value; }
		}

		public bool CreateTaskSheet {
			get { return checkBoxCreateTaskSheets.IsChecked == true; }
			set { checkBoxCreateTaskSheets.IsChecked = value; }
		}

		public bool IncludeCriteriaDescriptions {
			get { return checkBoxIncludeCriteriaDescriptions.IsChecked == true; }
			set { checkBoxIncludeCriteriaDescriptions.IsChecked = value; }
		}

		public bool ColorCells {
			get { return checkBoxColorCells.IsChecked == true; }
			set { checkBoxColorCells.IsChecked = value; }
		}

		public bool IncludeMatchingTaskIds {
			get { return checkBoxIncludeMatchingTaskIds.IsChecked == true; }
			set { checkBoxIncludeMatchingTaskIds.IsChecked = value; }
		}

		public bool IncludeJustifiedTaskIds {
			get { return checkBoxIncludeJustifiedTaskIds.IsChecked == true; }
			set { checkBoxIncludeJustifiedTaskIds.IsChecked = value; }
		}

		private void Window_Loaded(object sender, RoutedEventArgs e) {
		}

		private void buttonGenerate_Click(object sender, RoutedEventArgs e) {
			// As an options dialog there is nothing to write: the options are accepted.
			if (reportOutput == null) {
				// Closes a window shown with ShowDialog and reports acceptance to the caller.
				DialogResult = true;
				return;
			}
			if (!OfficeUtils.IsExcelInstalled()) {
				return;
			}
			// Projects are written in order; the first failing one stops the rest, and workbooks
			// already written stay open.
			foreach (ExtractedTaskInformation key in reportOutput.ProjectKeys) {
				if (!GenerateExcelForProjectKey(reportOutput, key)) {
					return;
				}
			}
		}

		/// <summary>
		/// Writes a new workbook for one project: the header row, then one numbered row per
		/// criterion in SortOrder, and, with task sheets chosen, a sheet of the matched (and
		/// justified) tasks of each criterion that has any, linked from the row's number. Returns
		/// false, after showing the error, when Excel cannot be started or a write fails.
		/// </summary>
		private bool GenerateExcelForProjectKey(ReportOutput reportOutput, ExtractedTaskInformation key) {
			try {
				if (app == null) {
					app = new MSExcel.ApplicationClass();
				}
				Workbook workbook = app.Workbooks.Add(missing);
				workbook.Activate();
				Worksheet worksheet = workbook.ActiveSheet as Worksheet;
				worksheet.Name = ReportUtils.GetUniqueTaskSheetName(workbook, "Main");
				SetupColumnHeaders(worksheet);
				bool autofit = checkBoxAutoSizeColumns.IsChecked == true;
				// Row 1 holds the headers, so criteria start at row 2 and are numbered row - 1:
				// the first criterion gets 1.
				int row = 2;
				foreach (ReportOutputItem reportOutputItem in reportOutput.OutputItems.OrderBy(p => p.SortOrder)) {
					List<CellInformation> cells = CreateReportItemCells(reportOutputItem, key);
					// The number goes first so data columns line up with the "#" header; the Notes
					// header column gets no data cell and stays empty.
					cells.Insert(0, new CellInformation() { CellText = (row - 1).ToString() });
					for (int column = 1; column <= cells.Count; column++) {
						SetCell(worksheet, row, column, cells[column - 1], autofit);
					}
					// Score is looked up by project key, so each workbook shows that project's
					// values.
					Score score = reportOutputItem.Score[key];
					if (CreateTaskSheet && (score.MatchedTasks.Count > 0 || score.JustifiedTasks.Count > 0)) {
						// Justified tasks reach the sheet only when IncludeJustifiedTaskIds is
						// set; otherwise an empty list is passed.
						Worksheet taskWorksheet = reportUtils.CreateExcelTaskWorksheet(app, score.MatchedTasks,
							IncludeJustifiedTaskIds ? score.JustifiedTasks : new List<TaskInformation>(),
							reportOutputItem.Criteria.Name, reportOutputItem.Criteria.JustificationField);
						MSExcel.Range range = worksheet.Cells[row, 1] as MSExcel.Range;
						// The subaddress quotes the sheet name so names with spaces still resolve;
						// clicking the row number jumps to A1 of the task sheet.
						range.Hyperlinks.Add(range, "", "'" + taskWorksheet.Name + "'!A1", "", "");
					}
					row++;
				}
				// Re-activates the main sheet so it is the one shown when Excel becomes visible.
				worksheet.Activate();
				app.Visible = true;
			} catch (Exception ex) {
				// Any COM or write error ends this project; returning false stops the caller's
				// loop.
				MessageBox.Show(this, ex.ToFormattedExceptionString(), Title);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds one data row without its number cell, in the column order SetupColumnHeaders
		/// uses: name, optional description, score, matched count, green, yellow and red ranges,
		/// optional task IDs.
		/// </summary>
		private List<CellInformation> CreateReportItemCells(ReportOutputItem reportOutputItem, ExtractedTaskInformation key) {
			List<CellInformation> cells = new List<CellInformation>();
			Color color = ScoringHelper.GetScoreColor(reportOutputItem.Criteria, reportOutputItem.Score[key]);
			// A band color other than red, yellow or green keeps the returned color as fill and
			// falls back to red text.
			Color foreColor = redForeground;
			if (color == Color.Red) {
				color = redBackground;
				foreColor = redForeground;
			} else if (color == Color.Yellow) {
				color = yellowBackground;
				foreColor = yellowForeground;
			} else if (color == Color.Green) {
				color = greenBackground;
				foreColor = greenForeground;
			}
			// The name is bold whenever the band is red, whatever the bold option says.
			cells.Add(new CellInformation() {
				CellText = reportOutputItem.Criteria.Name,
				Bold = color == redBackground
			});
			if (checkBoxIncludeCriteriaDescriptions.IsChecked.HasValue && checkBoxIncludeCriteriaDescriptions.IsChecked.Value) {
				cells.Add(new CellInformation() {
					CellText = reportOutputItem.Criteria.Description,
					Bold = false
				});
			}
			CellInformation percentCellInformation;
			// Score text has two decimals, e.g. 87.5 becomes "87.50", with the current culture's
			// decimal separator.
			cells.Add(
				percentCellInformation = new CellInformation() {
					CellText = ScoringHelper.GetScoringValue(reportOutputItem.Criteria, reportOutputItem.Score[key]).ToString("f2"),
					BackgroundColor = color,
					ForegroundColor = foreColor,
					Bold = false
				});
			// The score cell turns bold only when both the color and bold options are checked and
			// the band is red.
			if (checkBoxColorCells.IsChecked.HasValue && checkBoxColorCells.IsChecked.Value) {
				percentCellInformation.BackgroundColor = color;
				if (checkBoxBoldRedTasks.IsChecked.HasValue &&
					checkBoxBoldRedTasks.IsChecked.Value &&
					color == redBackground) {
					percentCellInformation.Bold = true;
				}
			}
			cells.Add(new CellInformation() {
				CellText = reportOutputItem.Score[key].Matched.ToString(),
			});
			cells.Add(new CellInformation() {
				CellText = GetRangeText(reportOutputItem.Criteria, greenBackground),
			});
			cells.Add(new CellInformation() {
				CellText = GetRangeText(reportOutputItem.Criteria, yellowBackground),
			});
			cells.Add(new CellInformation() {
				CellText = GetRangeText(reportOutputItem.Criteria, redBackground),
			});
			if (checkBoxIncludeMatchingTaskIds.IsChecked.HasValue && 
				checkBoxIncludeMatchingTaskIds.IsChecked.Value) {

				// Matched IDs are joined with a comma and space, e.g. "3, 7, 12"; an empty list
				// gives an empty cell.
				cells.Add(new CellInformation() {
					CellText = String.Join(", ", reportOutputItem.Score[key].MatchedIds.ConvertAll(p => p.ToString()).ToArray()),
				});
			}
			return cells;
		}

		/// <summary>
		/// Labels one band's threshold range, with the band identified by its background color, for
		/// the criterion's grading type; an unmatched grading or color gives an empty string.
		/// </summary>
		private string GetRangeText(Criteria criteria, Color color) {
			string result = "";
			switch (criteria.Grading) {
				case GradingType.Percent:
					if (color == greenBackground) {
						result = "0";
					}
					if (color == yellowBackground) {
						result = "N/A";
					}
					if (color == redBackground) {
						result = "> 1";
					}
					break;
				// Example, GreaterThan with LeftValue 50 and MiddleValue 80: green "80% - 100%",
				// yellow "50% - 80%", red "0% - 50%"; LessThan swaps green and red to "0% - 50%"
				// and "80% - 100%".
				case GradingType.LessThan:
				case GradingType.GreaterThan:
					if (color == greenBackground) {
						if (criteria.Grading == GradingType.GreaterThan) {
							result = GetPercentString(criteria.MiddleValue) + " - 100%";
						} else {
							result = "0% - " + GetPercentString(criteria.LeftValue);
						}
					}
					if (color == yellowBackground) {
						// With only two colors there is no yellow band.
						if (criteria.ScoreColorCount == 2) {
							result = "N/A";
						} else {
							result = GetPercentString(criteria.LeftValue) + " - " + GetPercentString(criteria.MiddleValue);
						}
					}
					if (color == redBackground) {
						if (criteria.Grading == GradingType.GreaterThan) {
							result = "0% - " + GetPercentString(criteria.LeftValue);
						} else {
							result = GetPercentString(criteria.MiddleValue) + " - 100%";
						}
					}
					break;
				case GradingType.LinearRange:
					double center = criteria.LeftValue;// center
					double leftPercent = criteria.MiddleValue;// left tolerance
					double rightPercent = criteria.EndValue;// right tolerance
					// Both edges of green use MiddleValue; EndValue only sets the width of the
					// yellow band beyond each edge. Example: 50, 10, 5 gives green "40%-60%",
					// yellow "35%-40%,60%-65%", red "0%-35%,65%-100%".
					double left = center - leftPercent;
					double right = center + leftPercent;
					double extreme = right + rightPercent;
					if (color == greenBackground) {
						result = GetPercentString(left) + "-" + GetPercentString(right);
					}
					if (criteria.ScoreColorCount > 2) {
						if (color == yellowBackground) {
							result = GetPercentString(left - rightPercent) + "-" + GetPercentString(left) + "," +
								GetPercentString(right) + "-" + GetPercentString(extreme);
						}
						if (color == redBackground) {
							result = "0%-" + GetPercentString(left - rightPercent) + "," +
								GetPercentString(extreme) + "-100%";
						}
					} else {
						// With two colors red starts right at the green edges: the same example
						// gives "0%-40%,60%-100%".
						if (color == yellowBackground) {
							result = "N/A";
						}
						if (color == redBackground) {
							result = "0%-" + GetPercentString(left) + "," +
								GetPercentString(right) + "-100%";
						}
					}
					break;
				case GradingType.Independent:
					result = "N/A";
					break;
			}
			return result;
		}

		/// <summary>
		/// Culture-default ToString with no rounding, so 12.5 gives "12.5%" under a culture using a
		/// decimal point.
		/// </summary>
		private string GetPercentString(double d) {
			return d.ToString() + "%";
		}

		private void SetupColumnHeaders(Worksheet worksheet) {
			// Cleared first because the same window writes a header row for every project.
			columnInformation.Clear();
			columnInformation.Add(new CellInformation() {
				BackgroundColor = null,
				CellText = "#",
				Bold = true
			});
			columnInformation.Add(new CellInformation() {
				BackgroundColor = null,
				CellText = "Criteria Name",
				Bold = true
			});
			if (checkBoxIncludeCriteriaDescriptions.IsChecked.HasValue && checkBoxIncludeCriteriaDescriptions.IsChecked.Value) {
				columnInformation.Add(new CellInformation() {
					BackgroundColor = null,
					CellText = "Description",
					Bold = true
				});
			}
			columnInformation.Add(new CellInformation() {
				BackgroundColor = null,
				CellText = "Your Score",
				Bold = true
			});
			columnInformation.Add(new CellInformation() {
				BackgroundColor = null,
				CellText = "# of Tasks",
				Bold = true
			});
			columnInformation.Add(new CellInformation() {
				BackgroundColor = greenBackground,
				ForegroundColor = greenForeground,
				CellText = "Green % Range",
				Bold = true
			});
			columnInformation.Add(new CellInformation() {
				BackgroundColor = yellowBackground,
				ForegroundColor = yellowForeground,
				CellText = "Yellow % Range",
				Bold = true
			});
			columnInformation.Add(new CellInformation() {
				BackgroundColor = redBackground,
				ForegroundColor = redForeground,
				CellText = "Red % Range",
				Bold = true
			});
			if (checkBoxIncludeMatchingTaskIds.IsChecked.HasValue && 
				checkBoxIncludeMatchingTaskIds.IsChecked.Value) {

				columnInformation.Add(new CellInformation() {
					BackgroundColor = null,
					CellText = "Tasks Affected",
					Bold = true
				});
			}
			columnInformation.Add(new CellInformation() {
				BackgroundColor = null,
				CellText = "Notes",
				Bold = true
			});
			// Header cells go through the non-autofit overload, so column widths follow data rows
			// only.
			for (int i = 0; i < columnInformation.Count; i++) {
				CellInformation cellInformation = columnInformation[i];
				SetCell(worksheet, 1, i + 1, cellInformation);
			}
		}

		private MSExcel.Range SetCell(MSExcel.Worksheet worksheet, int rowIndex, int columnIndex, CellInformation cellInformation) {
			return SetCell(worksheet, rowIndex, columnIndex, cellInformation, false);
		}

		/// <summary>
		/// Text is written as a string value; fill and font color change only when set, while bold
		/// is written either way, so a reused cell loses earlier bold.
		/// </summary>
		private MSExcel.Range SetCell(MSExcel.Worksheet worksheet, int rowIndex, int columnIndex, CellInformation cellInformation, bool autofit) {
			MSExcel.Range cell = worksheet.Cells[rowIndex, columnIndex] as MSExcel.Range;
			cell.Value2 = cellInformation.CellText;
			if (cellInformation.BackgroundColor != null) {
				// ToWin32 gives the Win32 color integer that Excel's Color property takes.
				cell.Interior.Color = ColorTranslator.ToWin32(cellInformation.BackgroundColor.Value);
			}
			if (cellInformation.Bold == true) {
				cell.Font.Bold = true;
			} else {
				cell.Font.Bold = false;
			}
			if (cellInformation.ForegroundColor != null) {
				cell.Font.Color = ColorTranslator.ToWin32(cellInformation.ForegroundColor.Value);
			}
			if (autofit) {
				// Autofits the whole column on every cell write, so the width follows the widest
				// content written so far.
				cell.EntireColumn.AutoFit();
			}
			return cell;
		}
	}
}
