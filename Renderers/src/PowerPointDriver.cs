/*
 * Renders report output into PowerPoint presentations by filling placeholders written in braces in
 * a template's text shapes and table cells. Initialize stores the template path and output
 * directory. RenderOutput checks the input and the installed PowerPoint version. It then calls
 * ProcessReport once with a null key for comparison reports, or once per project key otherwise,
 * and records the resulting outputFileName in FinalOutputs. The preprocess and per-type methods
 * replace placeholders and grow tables, then SplitTableAcrossSlides moves rows that run past the
 * slide bottom onto a new slide. Failures are reported through lastError, and DoOutputFile later
 * opens a finished file in a visible PowerPoint window.
 */
using Microsoft.Office.Interop.PowerPoint;
using SPAInternal;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SPACommon;
using SPACommon.Objects;
using MOCore = Microsoft.Office.Core;

namespace Renderers
{
	public partial class PowerPointDriver : SPACommon.IOutputRenderer
	{
		/// <summary>
		/// PowerPoint instance whose Version CopyBorder checks; the code shown assigns it only in
		/// DoOutputFile.
		/// </summary>
		private Application app;
		/// <summary>
		/// Template path taken from the "TemplateFile" setting; TryGetValue leaves it null when the
		/// key is absent.
		/// </summary>
		private string fileName = "";
		private string outputDirectory = "";
		private object missing = System.Type.Missing;
		private object otrue = true;
		private object ofalse = false;
		/// <summary>
		/// Tables whose row template ReplaceTextRange has already expanded, keyed by the table
		/// object itself, so the expansion runs once even though every cell of the table is
		/// visited.
		/// </summary>
		private Dictionary<Table, Table> processedTables = new Dictionary<Table, Table>();
		/// <summary>
		/// Read by RenderOutput after each successful ProcessReport call and recorded as that
		/// output's file name.
		/// </summary>
		private string outputFileName = "";
		/// <summary>
		/// Message for the most recent failure; methods set it and then return false, except
		/// ReplaceTextRange, which only sets it.
		/// </summary>
		private string lastError = "";

		public event SPACommon.OutputRequestDelegate OutputRequest;

		public string LastError
		{
			get { return lastError; }
		}
		public string ImageFileName
		{
			get { return "PowerPnt-64.png"; }
		}
		public string SmallImageFileName
		{
			get { return "powerpoint.png"; }
		}
		public string RendererName
		{
			get { return "PowerPoint 2007"; }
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
			// Fixed GUID that identifies this renderer to the host.
			get { return "{92E010F0-5618-4c00-B5B4-39D58A4E1894}"; }
		}
		public void DoCopy()
		{
			//nothing to do
		}
		public void DoPrint()
		{
			//nothing to do
		}
		#region Custom Settings
		public bool HasCustomSettings
		{
			get { return true; }
		}
		/// <summary>
		/// Shows the settings dialog prefilled with the current "TemplateFile" and
		/// "OutputDirectory" values and writes both back into the same dictionary only when the
		/// user confirms. Returns true only in that case. Missing keys reach the form as null.
		/// </summary>
		public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
		{
			string templateDocument = "";
			string specifiedOutputDirectory = "";
			bool returnValue = false;

			settings.TryGetValue("TemplateFile", out templateDocument);
			settings.TryGetValue("OutputDirectory", out specifiedOutputDirectory);
			PowerPointDriverSettings settingsForm = new PowerPointDriverSettings();
			settingsForm.OutputDirectory = specifiedOutputDirectory;
			settingsForm.TemplateDocument = templateDocument;
			var result = settingsForm.ShowDialog();
			// ShowDialog returns a nullable bool, so a null result counts as a cancel and leaves
			// the settings untouched.
			if (result.GetValueOrDefault(false) == true)
			{
				templateDocument = settingsForm.TemplateDocument;
				specifiedOutputDirectory = settingsForm.OutputDirectory;
				settings["TemplateFile"] = settingsForm.TemplateDocument;
				settings["OutputDirectory"] = settingsForm.OutputDirectory;
				returnValue = true;
			}
			return returnValue;
		}
		#endregion
		/// <summary>
		/// Always succeeds; any missing key leaves the matching field null rather than failing.
		/// </summary>
		public bool Initialize(Dictionary<string, string> settings)
		{
			settings.TryGetValue("TemplateFile", out fileName);
			settings.TryGetValue("OutputDirectory", out outputDirectory);
			return true;
		}

		public bool RenderOutput(SPACommon.Objects.ReportOutput reportOutput, SPACommon.Objects.FinalReportOutputInformation finalReportInformation)
		{
			// Empty output is rejected before PowerPoint is touched.
			if (reportOutput.OutputItems.Count() == 0)
			{
				lastError = "No report items to generate";
				return false;
			}
			bool returnValue = true;

			if (!OfficeUtils.IsPowerPointInstalled())
			{
				lastError = "Could not find a Microsoft PowerPoint installation";
				return false;
			}
			int version = OfficeUtils.GetPowerPointVersion();

			// Major version 12 is PowerPoint 2007, so anything older is refused.
			if (version < 12)
			{
				lastError = "SPA requires Microsoft PowerPoint 2007 or later to produce native PowerPoint output.";
				return false;
			}
			try
			{
				// A comparison report covers all projects in a single presentation, so
				// ProcessReport gets a null key and one output is recorded.
				if (reportOutput.ReportTypeId == ReportTypeIds.ComparisonId)
				{
					if (!ProcessReport(reportOutput, null))
						return false;
					finalReportInformation.FileName = outputFileName;
					FinalOutputs.Add(new SPACommon.Objects.OutputDefinition()
					{
						HasOutputFile = true,
						HasOutputDisplay = false,
						OutputFileName = outputFileName,
						DisplayName = RendererCommon.GetDisplayNames(reportOutput.ProjectKeys)
					});

				}
				else
				{
					#region Other Report Types
					// Other report types produce one presentation per project key. The first
					// failure returns false, and outputs already added to FinalOutputs stay there.
					// finalReportInformation.FileName ends up holding the last file produced.
					foreach (var key in reportOutput.ProjectKeys)
					{
						if (!ProcessReport(reportOutput, key))
							return false;
						finalReportInformation.FileName = outputFileName;
						FinalOutputs.Add(new SPACommon.Objects.OutputDefinition()
						{
							HasOutputFile = true,
							ProjectItem = key.ProjectItem,
							DisplayName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, false),
							HasOutputDisplay = false,
							OutputFileName = outputFileName
						});

					}
					#endregion
				}

			}
			catch (Exception ex)
			{
				// Any COM or processing exception thrown from the rendering calls ends up here as
				// a formatted message.
				lastError = ex.ToFormattedExceptionString();
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// When attached as a BeforeSave handler it cancels every save of the presentation.
		/// </summary>
		private void app_PresentationBeforeSave(Presentation Pres, ref bool Cancel)
		{
			Cancel = true;
		}
		/// <summary>
		/// Fills single-value placeholders in plain text shapes, skipping tables. Only the first
		/// brace pair in a shape is read, and the shape's whole text is replaced, not just the
		/// placeholder. For example, "Title: {Name } here" yields the label "name", and the shape's
		/// text becomes the field text alone.
		/// </summary>
		private bool PreprocessReport(Presentation presentation, SPACommon.Objects.ReportOutput reportOutput, SPACommon.Objects.ExtractedTaskInformation key)
		{
			bool returnValue = true;

			// This lookup lies outside the try, so an unknown report type id throws to the caller
			// instead of setting lastError.
			var type = ReportTypeIds.ReportType[reportOutput.ReportTypeId];
			try
			{
				foreach (Slide slide in presentation.Slides)
				{
					foreach (Shape thisShape in slide.Shapes)
					{
						if (thisShape.HasTable == Microsoft.Office.Core.MsoTriState.msoFalse
							&& thisShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							var author = thisShape.TextFrame.TextRange;
							if (thisShape.TextFrame.TextRange.Text != null
								 && thisShape.TextFrame.TextRange.Text.Contains("{")
								 && thisShape.TextFrame.TextRange.Text.Contains("}"))
							{
								var text = thisShape.TextFrame.TextRange;
								var label = text.Text;
								var startIndex = label.IndexOf("{");
								var endIndex = label.IndexOf("}");
								// Guards against a closing brace that appears before the opening
								// one, as in "} text {".
								if (startIndex != -1 && endIndex != -1 && startIndex < endIndex)
								{
									label = label.Substring(startIndex + 1, endIndex - startIndex - 1).ToLower().Trim('{', '}', ' ');
									text.Text = RendererCommon.GetSingleFieldText(label, type, reportOutput, key);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				lastError = ex.ToFormattedExceptionString();
				returnValue = false;
			}
			return returnValue;
		}
		/// <summary>
		/// Fills matrix tables. A cell whose entire text is {scoringmatrix} becomes the matrix
		/// origin. The table gets one new column per output item with ColumnNumber &gt; 0 and one
		/// new row per item with RowNumber &gt; 0, each in ascending order. Other whole-cell
		/// placeholders are replaced through GetSingleFieldText.
		/// </summary>
		private bool ProcessMatrixReport(Presentation presentation, SPACommon.Objects.ReportOutput reportOutput, SPACommon.Objects.ExtractedTaskInformation key)
		{
			bool returnValue = true;

			try
			{
				List<Shape> toBeProcessed = new List<Shape>();
				foreach (Slide slide in presentation.Slides)
				{
					foreach (Shape thisShape in slide.Shapes)
					{
						if (thisShape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							// Adding columns changes the table's width, so the original width is
							// restored after the table's cells are processed.
							var width = thisShape.Width;
							foreach (Row row in thisShape.Table.Rows)
							{
								foreach (Cell cell in row.Cells)
								{
									if (cell.Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
									{
										if (cell.Shape.TextFrame.TextRange.Text != null
											&& cell.Shape.TextFrame.TextRange.Text.StartsWith("{")
											&& cell.Shape.TextFrame.TextRange.Text.EndsWith("}"))
										{
											var text = cell.Shape.TextFrame.TextRange;
											var label = text.Text.Trim('{', '}').ToLower();
											if (label == "scoringmatrix")
											{
												var tab = thisShape.Table;
												// save table for later processing

												toBeProcessed.Add(thisShape);
												var columnItems = reportOutput.OutputItems.Where(p => p.ColumnNumber > 0).OrderBy(p => p.ColumnNumber).ToList();
												var rowItems = reportOutput.OutputItems.Where(p => p.RowNumber > 0).OrderBy(p => p.RowNumber).ToList();
												cell.Shape.TextFrame.TextRange.Text = "";
												foreach (var columnOutputItem in columnItems)
												{
													// Adding at -1 appends after the last column; the
													// header text goes into row 1.
													var column = tab.Columns.Add(-1);
													column.Cells[1].Shape.TextFrame.TextRange.Text = columnOutputItem.Criteria.Name;
												}
												foreach (var rowItem in rowItems)
												{
													var myColumn = 1;
													var newRow = tab.Rows.Add(-1);
													newRow.Cells[1].Shape.TextFrame.TextRange.Text = rowItem.Criteria.Name;
													foreach (var columnOutputItem in columnItems)
													{
														myColumn++;
														// Each cell counts the task ids that the row
														// criterion and the column criterion both matched
														// for this key. For example, row {1,2,3} and column
														// {2,3,5} give "2". The Score indexer throws if the
														// key is missing.
														var matchedTaskIds = rowItem.Score[key].MatchedIds;
														var tasks = matchedTaskIds.Where(v => columnOutputItem.Score[key].MatchedIds.Contains(v)).ToList();
														var text4Cell = tasks.Count.ToString();
														if (rowItem.Score[key].AffectedByJustification ||
															columnOutputItem.Score[key].AffectedByJustification)
															text4Cell += " (justified)";
														newRow.Cells[myColumn].Shape.TextFrame.TextRange.Text = text4Cell;
													}
												}
												// Skips the generic replacement so the cleared
												// origin cell keeps its empty text.
												continue;
											}

											text.Text = RendererCommon.GetSingleFieldText(label, InternalReportType.Matrix, reportOutput, key);
										}
									}
								}
							}
							thisShape.Width = width;
						}
					}
					// This loop runs once per slide, over every table collected up to that point.
					foreach (Shape shape in toBeProcessed)
					{
						SplitTableAcrossSlides(presentation, shape);
					}
				}
			}
			catch (Exception e)
			{
				returnValue = false;
				lastError = e.ToFormattedExceptionString();
			}
			return returnValue;
		}
		/// <summary>
		/// Fills comparison tables. The {scoringmatrix} cell gets one column per project key, taken
		/// from the first output item's FullScoresByProject, and one row per output item. Other
		/// whole-cell placeholders get comparison field text with no project key.
		/// </summary>
		private bool ProcessComparisonReport(Presentation presentation, SPACommon.Objects.ReportOutput reportOutput)
		{
			bool returnValue = true;

			try
			{
				List<Shape> toBeProcessed = new List<Shape>();
				foreach (Slide slide in presentation.Slides)
				{
					foreach (Shape thisShape in slide.Shapes)
					{
						if (thisShape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							var width = thisShape.Width;
							foreach (Row row in thisShape.Table.Rows)
							{
								foreach (Cell cell in row.Cells)
								{
									if (cell.Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
									{
										if (cell.Shape.TextFrame.TextRange.Text != null
											&& cell.Shape.TextFrame.TextRange.Text.StartsWith("{")
											&& cell.Shape.TextFrame.TextRange.Text.EndsWith("}"))
										{
											var text = cell.Shape.TextFrame.TextRange;
											var label = text.Text.Trim('{', '}').ToLower();
											if (label == "scoringmatrix")
											{
												var tab = thisShape.Table;
												// save table for later processing
												toBeProcessed.Add(thisShape);

												cell.Shape.TextFrame.TextRange.Text = "";

												var columnItems =
													new List<ExtractedTaskInformation>();
												// Indexing item 0 relies on RenderOutput having
												// already rejected an empty OutputItems.
												foreach (var key in reportOutput.OutputItems[0].FullScoresByProject.Keys)
												{
													columnItems.Add(key);
												}
												foreach (var key in columnItems)
												{
													var column = tab.Columns.Add(-1);
													column.Cells[1].Shape.TextFrame.TextRange.Text = ReportUtils.GetDisplayName(key.TaskProviderId,
														key.ProjectItemData, true);
												}

												foreach (var rowItem in reportOutput.OutputItems)
												{
													var myColumn = 1;
													var newRow = tab.Rows.Add(-1);
													newRow.Cells[1].Shape.TextFrame.TextRange.Text = rowItem.Criteria.Name;
													// Scores start in column 2 because column 1 holds
													// the criterion name.
													myColumn++;
													foreach (var key in columnItems)
													{
														var rowScore = rowItem.FullScoresByProject[key];
														// loop all the scores for this project and only get the one for the
														// column criteria
														foreach (var score in rowScore)
														{

															// Only scores whose CriteriaId matches the row's
															// FilterId are written. The column advances only
															// when a score is written, so a project with no
															// matching score leaves no cell for itself and later
															// values move one column left.
															if (score.CriteriaId == rowItem.Criteria.FilterId)
															{
																// Raw scores are shown with one decimal, so 3.46
																// becomes "3.5".
																var scoreString = score.Raw.ToString(("f1"));
																if (score.AffectedByJustification)
																{
																	scoreString += " (justified)";
																}
																newRow.Cells[myColumn].Shape.TextFrame.TextRange.Text = scoreString;
																myColumn++;
															}
														}
													}
												}
												continue;
											}
											text.Text = RendererCommon.GetSingleFieldText(label, InternalReportType.Comparison, reportOutput, null);
										}
									}
								}
							}
							thisShape.Width = width;
						}
					}
				}
				// Splitting waits until every slide has been filled, so the added slides are not
				// part of the enumeration above.
				foreach (var thisShape in toBeProcessed)
				{
					SplitTableAcrossSlides(presentation, thisShape);
				}
			}
			catch (Exception e)
			{
				returnValue = false;
				lastError = e.ToFormattedExceptionString();
			}
			return returnValue;
		}
		/// <summary>
		/// Fills simple list reports. Every table is queued for splitting, and each table cell and
		/// each shape's own text frame goes through ReplaceTextRange.
		/// </summary>
		private bool ProcessSimpleReport(Presentation presentation, SPACommon.Objects.ReportOutput reportOutput, SPACommon.Objects.ExtractedTaskInformation key)
		{
			try
			{
				List<Shape> toBeProcessed = new List<Shape>();

				// Key each criteria item name
				Dictionary<string, ReportOutputItem> outputCriteria = reportOutput.OutputItems.ToDictionary(p => p.Criteria.Name, p => p);

				foreach (Slide slide in presentation.Slides)
				{
					foreach (Shape shape in slide.Shapes)
					{
						if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							toBeProcessed.Add(shape);

							foreach (Row row in shape.Table.Rows)
							{


								foreach (Cell cell in row.Cells)
								{
									if (cell.Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
									{
										TextRange text = cell.Shape.TextFrame.TextRange;

										ReplaceTextRange(text, reportOutput, outputCriteria, shape, key);
									}
								}
							}
						}
						if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							TextRange text = shape.TextFrame.TextRange;
							ReplaceTextRange(text, reportOutput, outputCriteria, shape, key);
						}
					}
				}
				foreach (var thisShape in toBeProcessed)
				{
					SplitTableAcrossSlides(presentation, thisShape);
				}
			}
			catch (Exception ex)
			{
				lastError = ex.ToFormattedExceptionString();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the row index at which the table should be split, or a value of 0 or less when
		/// no split is needed. Height is accumulated from the table's Top through rows 1 to
		/// Count-1. For example, with Top 100, a slide height of 540 and rows 60 high, the total
		/// reaches 520 after row 7, row 8 would make 580, the loop stops at 8, and the result is 6.
		/// </summary>
		private int GetRowOverFlowIndex(Shape shape, Presentation presentation)
		{
			int result = 0;
			float slideHeightLimit,
					  height;
			bool isOverflow = false;

			slideHeightLimit = presentation.PageSetup.SlideHeight;
			height = shape.Top;
			for (result = 1; result < shape.Table.Rows.Count; result++)
			{
				if (height + shape.Table.Rows[result].Height > slideHeightLimit)
				{
					isOverflow = true;
					break;
				}
				height += shape.Table.Rows[result].Height;
			}
			if (isOverflow)
			{
				// Stepping back two rows leaves a margin above the overflowing row. An overflow at
				// row 1 or 2 gives -1 or 0, which the caller treats as no split.
				result = result - 2;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Builds a table on the given slide from rows rowIndex to the last row of the source, at
		/// the same position and width. With rowIndex 6 and 10 rows, the new table has 5 rows
		/// holding rows 6 to 10. The header row is not repeated.
		/// </summary>
		private void CopyToNewTable(Slide slide, Shape shape, int rowIndex)
		{
			var shape2 =
				 slide.Shapes.AddTable(shape.Table.Rows.Count - rowIndex + 1,
				 shape.Table.Columns.Count, shape.Left, shape.Top,
				 shape.Width, 0);
			for (int row = 1; row < shape2.Table.Rows.Count + 1; row++)
			{
				for (int column = 1; column < shape2.Table.Columns.Count + 1; column++)
				{
					var oldCell = shape.Table.Cell(rowIndex + row - 1,
						column);
					var newCell = shape2.Table.Cell(row, column);
					// Text moves through Copy and Paste, so the system clipboard is overwritten
					// for every cell.
					oldCell.Shape.TextFrame.TextRange.Copy();
					newCell.Shape.TextFrame.TextRange.Paste();
					// Font and fill properties are copied one by one after the paste.
					newCell.Shape.TextFrame.TextRange.Font.Bold =
						 oldCell.Shape.TextFrame.TextRange.Font.Bold;
					newCell.Shape.TextFrame.TextRange.Font.Italic =
						 oldCell.Shape.TextFrame.TextRange.Font.Italic;
					newCell.Shape.TextFrame.TextRange.Font.Name =
						 oldCell.Shape.TextFrame.TextRange.Font.Name;
					newCell.Shape.TextFrame.TextRange.Font.Size =
						 oldCell.Shape.TextFrame.TextRange.Font.Size;
					newCell.Shape.TextFrame.TextRange.Font.Subscript =
						 oldCell.Shape.TextFrame.TextRange.Font.Subscript;
					newCell.Shape.TextFrame.TextRange.Font.Superscript =
						 oldCell.Shape.TextFrame.TextRange.Font.Superscript;
					newCell.Shape.Fill.BackColor.RGB =
						 oldCell.Shape.Fill.BackColor.RGB;
					newCell.Shape.Fill.ForeColor.RGB =
						 oldCell.Shape.Fill.ForeColor.RGB;

					CopyBorders(oldCell, newCell);

					// Column widths and row heights are copied so the new table matches the source
					// layout; the zero height passed to AddTable is overridden here.
					shape2.Table.Columns[column].Width =
						 shape.Table.Columns[column].Width;
				}
				shape2.Table.Rows[row].Height =
					 shape.Table.Rows[rowIndex + row - 1].Height;
			}
		}
		/// <summary>
		/// Copies all four cell borders. Any exception is swallowed, and the sides after the
		/// failing one are then skipped.
		/// </summary>
		private void CopyBorders(Cell sourceCell, Cell destCell)
		{
			try
			{
				CopyBorder(sourceCell, destCell, PpBorderType.ppBorderBottom);
				CopyBorder(sourceCell, destCell, PpBorderType.ppBorderLeft);
				CopyBorder(sourceCell, destCell, PpBorderType.ppBorderRight);
				CopyBorder(sourceCell, destCell, PpBorderType.ppBorderTop);
			}
			catch (Exception)
			{
			}
		}
		private void CopyBorder(Cell sourceCell, Cell destCell, PpBorderType borderType)
		{
			// Border copying is skipped entirely when the application reports version "11.0".
			if (app.Version != "11.0")
			{
				destCell.Borders[borderType].BackColor.RGB =
					sourceCell.Borders[borderType].BackColor.RGB;
				destCell.Borders[borderType].ForeColor =
					 sourceCell.Borders[borderType].ForeColor;
				destCell.Borders[borderType].Style =
					 sourceCell.Borders[borderType].Style;
				destCell.Borders[borderType].Transparency =
					 sourceCell.Borders[borderType].Transparency;
				destCell.Borders[borderType].Visible =
					 sourceCell.Borders[borderType].Visible;
				destCell.Borders[borderType].Weight =
					 sourceCell.Borders[borderType].Weight;
			}
		}
		/// <summary>
		/// Moves the overflowing rows of a table to a blank slide inserted right after its own
		/// slide. Only one split is made per call; the moved rows are not measured again.
		/// </summary>
		private void SplitTableAcrossSlides(Presentation presentation, Shape shape)
		{
			int rowIndex = GetRowOverFlowIndex(shape, presentation);

			if (rowIndex > 0)
			{
				Slide oldSlide = shape.Parent as Slide,
						newSlide;

				newSlide = presentation.Slides.Add(oldSlide.SlideIndex + 1, PpSlideLayout.ppLayoutBlank);
				CopyToNewTable(newSlide, shape, rowIndex);

				// delete the rows moved to the new slide
				for (int row = shape.Table.Rows.Count; row > (rowIndex - 1); row--)
				{
					shape.Table.Rows[row].Delete();
				}
			}
		}

		/// <summary>
		/// Handles two placeholder forms. "{criteria.field}" is replaced by a field of the output
		/// item with that exact criteria name. "{field}" marks a row template inside a table. Text
		/// that is not wholly in braces is left alone.
		/// </summary>
		private void ReplaceTextRange(TextRange textRange, SPACommon.Objects.ReportOutput reportOutput,
			Dictionary<string, ReportOutputItem> outputCriteria, Shape shape, SPACommon.Objects.ExtractedTaskInformation key)
		{
			if (textRange == null || textRange.Text == null || textRange.Text.Length <= 0)
				return;

			if (!ReportTypeIds.ReportType.ContainsKey(reportOutput.ReportTypeId))
			{
				lastError = "Unsupported report type of ID: " + reportOutput.ReportTypeId;
				// An unknown report type only sets lastError; the caller still reports success.
				return;
			}

			var type = ReportTypeIds.ReportType[reportOutput.ReportTypeId];
			char[] trimChars = { '{', '}' };
			var label = textRange.Text;
			// Replace all things of the form {xxx.yyy}
			if (label.StartsWith("{") && label.EndsWith("}"))
			{
				var idx = label.IndexOf(".");
				if (idx > -1)
				{
					string criteriaType = label.Substring(0, idx).Trim(trimChars);
					// For "{Risk.score}" the split gives criteriaType "Risk" and value "score",
					// after each part's braces are trimmed.
					string value = label.Substring(idx + 1, label.Length - idx - 1).Trim(trimChars);
					if (outputCriteria.ContainsKey(criteriaType))
					{
						ReportOutputItem outputItem = outputCriteria[criteriaType];
						textRange.Text = RendererCommon.GetFieldText(value, type, outputItem, key);
					}
				}
				else // no criteria type
				{
					List<string> tagFields = new List<string>();
					if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
					{
						// The first brace cell visited expands the whole table, and later cells of
						// the same table return here.
						if (processedTables.ContainsKey(shape.Table))
							return;
						processedTables.Add(shape.Table, shape.Table);
						foreach (Row tagRow in shape.Table.Rows)
						{
							foreach (Cell tagCell in tagRow.Cells)
							{
								if (tagCell.Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue
									&& tagCell.Shape.TextFrame.TextRange.Text != null
									&& tagCell.Shape.TextFrame.TextRange.Text.StartsWith("{")
									&& tagCell.Shape.TextFrame.TextRange.Text.EndsWith("}"))
								{
									// Tag fields are collected from every brace cell in table
									// order; the first one fills column 1, the next column 2, and
									// so on.
									tagFields.Add(tagCell.Shape.TextFrame.TextRange.Text.Trim(trimChars));
								}
							}
						}
					}
					else
						return;

					// Finds the first row containing a cell with exactly this placeholder text.
					// The inner break leaves found set, so rIndex stops counting for the rest of
					// the loop.
					var rIndex = 1;
					bool found = false;
					foreach (Row tagRow in shape.Table.Rows)
					{
						foreach (Cell tagCell in tagRow.Cells)
						{
							if (tagCell.Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue
								&& tagCell.Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue
								&& tagCell.Shape.TextFrame.TextRange.Text == textRange.Text)
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							rIndex++;
						}
					}
					if (!found)
						return;


					bool isFirstRow = true;
					// Items are written in SortOrder. The first fills the template row itself, and
					// each later item appends a new row at the end of the table.
					foreach (var item in reportOutput.OutputItems.OrderBy(p => p.SortOrder))
					{
						Row row = null;
						if (isFirstRow)
						{
							row = shape.Table.Rows[rIndex];
							isFirstRow = false;
						}
						else
						{
							row = shape.Table.Rows.Add(-1);
						}
						int cellIndex = 1;
						foreach (var field in tagFields)
						{
							var cell = row.Cells[cellIndex];
							cell.Shape.TextFrame.TextRange.Text = RendererCommon.GetFieldText(field, type, item, key);
							cellIndex++;
						}
					}
				}
			}
		}

		#region Final Output Information
		public System.Windows.Controls.UserControl DoOutputDisplay(SPACommon.Objects.OutputDefinition outputDefinition)
		{
			// There is no in-app display; every recorded output has HasOutputDisplay false or
			// unset.
			return null;
		}
		/// <summary>
		/// Opens a generated presentation for the user: checks the file exists, connects to
		/// PowerPoint, makes it visible, and opens the file not read-only, not untitled and without
		/// a window. NewWindow then shows it.
		/// </summary>
		public bool DoOutputFile(SPACommon.Objects.OutputDefinition outputDefinition)
		{
			bool returnValue = true;
			if (!File.Exists(outputDefinition.OutputFileName))
			{
				lastError = RendererCommon.ReturnOutputFileNotFoundError(outputDefinition.OutputFileName);
				return false;
			}

			app = OfficeUtils.GetPowerPointInstance();

			if (app == null)
			{
				lastError = "Error connecting to PowerPoint";
				return false;
			}
			app.Visible = MOCore.MsoTriState.msoTrue;
			Presentation pres = app.Presentations.Open(outputDefinition.OutputFileName, MOCore.MsoTriState.msoFalse, MOCore.MsoTriState.msoFalse, MOCore.MsoTriState.msoFalse);
			if (pres != null)
				pres.NewWindow();

			return returnValue;
		}
		#endregion

		#region Default Settings
		public bool HasDefaultSettings
		{
			get { return true; }
		}
		/// <summary>
		/// Defaults pair the bundled template for the report type with the standard document output
		/// folder.
		/// </summary>
		public Dictionary<string, string> GetDefaultSettings(string reportId)
		{
			return new Dictionary<string, string>() 
											{
												{"TemplateFile",GetDefaultTemplate(reportId)},
												{"OutputDirectory", Win32Helper.GetSPADocumentOutputLocation() }
											};
		}
		#endregion

		/// <summary>
		/// Created on first access and only appended to by RenderOutput, so outputs from earlier
		/// calls stay listed.
		/// </summary>
		List<SPACommon.Objects.OutputDefinition> finalOutputs;
		public List<SPACommon.Objects.OutputDefinition> FinalOutputs
		{
			get
			{
				if (finalOutputs == null)
				{
					finalOutputs = new List<SPACommon.Objects.OutputDefinition>();
				}
				return finalOutputs;
			}
		}

		/// <summary>
		/// Maps each known report type to its bundled template under the install folder; any other
		/// id returns an empty string.
		/// </summary>
		private string GetDefaultTemplate(string reportId)
		{
			string result = "";

			if (reportId == ReportTypeIds.SimpleListId)
				result = Path.Combine(Win32Helper.GetSPALocation(), @"Templates\Simple List\PowerPoint\Simple-List-Report-Template-Style-1.ppt");
			else if (reportId == ReportTypeIds.MatrixId)
				result = Path.Combine(Win32Helper.GetSPALocation(), @"Templates\Matrix\PowerPoint\Matrix-Report-Template-Style-1.ppt");
			else if (reportId == ReportTypeIds.ComparisonId)
				result = Path.Combine(Win32Helper.GetSPALocation(), @"Templates\Comparison\PowerPoint\Comparison-Report-Template-Style-1.ppt");

			return result;
		}
	}

}
