/*
 * Runs the longest-path calculation for a project chosen from the history list and shows the
 * result as an HTML report in an embedded browser. Calculate copies the option controls into the
 * shared settings object and starts a background worker. Its DoWork loads the project, builds a
 * CriticalPath and stores a result code; ProgressChanged moves the bar, and RunWorkerCompleted
 * turns the outcome into text, a report file or a message box. While a run is active, the
 * Calculate button is rewired to cancel it. Links in the report carry a path number, which the
 * browser's Navigating handler intercepts to filter the task provider down to that path's tasks.
 * Option choices are also kept per project in an XML file and restored when that project is
 * selected again, and a flag stops the change handlers from writing back while the code itself is
 * setting controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.ComponentModel;
using SPA.Tools.criticalpath;
using System.Web;
using System.Windows.Input;
using SPACommon;
using System.Data;
using System.Windows.Forms;
using SPAInternal;
using SPAInternal.Objects;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using SPA.Tools.Properties;
using MessageBox = System.Windows.MessageBox;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using TextBox = System.Windows.Controls.TextBox;
using Win32Helper = SPAInternal.Win32Helper;
using WindowState = System.Windows.WindowState;
using System.Runtime.Serialization;

namespace SPA.Tools
{
	/// <summary>
	/// Interaction logic for Critical Path Calculator Window
	/// </summary>
	public partial class LongestPath : Window
	{
		private const string CONFIG_FILENAME = "Config_LP.xml";
		/// <summary>
		/// Per-project option snapshots keyed by the project's friendly name; the whole dictionary
		/// is rewritten to CONFIG_FILENAME in the app data folder on every saved change.
		/// </summary>
		private readonly Dictionary<string, LPSettings> ProjectSettingsHistory = new Dictionary<string, LPSettings>();

		private object omissing = System.Reflection.Missing.Value;
		private object otrue = true;
		private object ofalse = false;
		private LongestPathSettings settings;
		private SPAInternal.SPLog log;
		private IBelrovelTask activeTask;
		private bool haveActiveTask;
		/// <summary>
		/// Created on the worker thread in DoWork and read afterwards on the UI thread by the
		/// progress, completion, report and filter code.
		/// </summary>
		private CriticalPath cp;
		/// <summary>
		/// Each inner list is one path; cp.taskListFromPath turns it into tasks, and report path
		/// number N maps to index N - 1.
		/// </summary>
		private List<List<string>> paths;
		private BackgroundWorkerEx backgroundWorkerCriticalPathCalculation;
		private bool cancelling;
		private string startupError = "";
		private ProjectInformation projectInfo;
		private object missing = System.Type.Missing;
		/// <summary>
		/// While true, UpdateProjectSettingsHistory returns at once, so controls set by code do not
		/// overwrite the stored entry they were just loaded from.
		/// </summary>
		private bool preventSettingsHistoryUpdates;

        /// <summary>
		/// Initializes a new instance of the Longest Path Window class
		/// </summary>
		public LongestPath(LongestPathSettings settings)
		{
			this.settings = settings;
			// The owner is set before InitializeComponent, so the window is tied to the
			// application's main window from the start.
			this.Owner = Application.Current.MainWindow;
			InitializeComponent();
		}

		#region "Events"

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// load last size and position from settings
			LoadWindowSettings();
			// The history is loaded before any control is touched; the load clears the suppress
			// flag when it finishes.
			LoadProjectSettingsHistory();

			log = new SPAInternal.SPLog(Path.Combine(settings.ApplicationFolder, "cp.log"), SPAInternal.LogType.Normal);

			buttonPrint.IsEnabled = false;
			buttonCopyToClipboard.IsEnabled = false;

			// restore check settings from last run
			checkBoxStep3_1.IsChecked = settings.LongestPathUseBaseline;
			checkBoxStep3_2.IsChecked = settings.LongestPathShowOnePath;
			try
			{
				// Index 0 of the step 1 list means project start and index 1 means the date
				// picker; calculate reads the same index mapping back.
				if (settings.LongestPathUseProjectStart)
				{
					radioButtonListStep1.SelectedIndex = 0;
				} else {
					radioButtonListStep1.SelectedIndex = 1;
					try
					{
						dateTimePickerStep1.Value = settings.LongestPathStartDate;
					}
					catch (Exception)
					{
						// If the stored date cannot be assigned to the picker, it falls back to
						// the current time, and the list still shows the date option.
						dateTimePickerStep1.Value = DateTime.Now;
					}
				}
			}
			catch (Exception)
			{
				radioButtonListStep1.SelectedIndex = 0;
			}
			try
			{
				// The step 2 list uses 0 for project end, 1 for the date picker and 2 for the
				// selected task; index 2 is set later by UpdateControls.
				if (settings.LongestPathUseProjectEnd)
				{
					radioButtonListStep2.SelectedIndex = 0;
				} else {
					radioButtonListStep2.SelectedIndex = 1;

					try
					{
						dateTimePickerStep2.Value = settings.LongestPathEndDate;
					}
					catch (Exception)
					{
						dateTimePickerStep2.Value = DateTime.Now;
					}
				}
			}
			catch (Exception)
			{
				radioButtonListStep2.SelectedIndex = 0;
			}

			haveActiveTask = false;

			if (Properties.Settings.Default.LongestPathHistory == null)
			{
				// An empty history list is created here so LoadMRU and the later save on close
				// always have a list to work with.
				Properties.Settings.Default.LongestPathHistory = new ProjectHistoryList();
			}

			projectHistoryControl.LoadMRU(Properties.Settings.Default.LongestPathHistory.HistoryItems);

			Activate();

			UpdateUI();
		}

		private void buttonCalculate_Click(object sender, RoutedEventArgs e)
		{
			// Each run starts from an empty bar in normal state.
			animatedProgressBar1.Value = 0;
			animatedProgressBar1.State = QuaneniaSoftware.Windows.Controls.OperationState.Normal;

			try
			{
				Cursor = System.Windows.Input.Cursors.Wait;
				cancelling = false;
			}
			finally
			{
				Cursor = System.Windows.Input.Cursors.Arrow;
			}

			calculate(false);
		}

		/// <summary>
		/// Enables or disables the third step 2 option, the selected-task end point, depending on
		/// whether the provider reported a selected task, then picks that option or falls back to
		/// project end.
		/// </summary>
		private void UpdateControls(IBelrovelTask selectedTask)
		{
			if (selectedTask != null)
			{
				haveActiveTask = true;

				// ReSharper disable UnusedVariable
				WrapPanel f = (WrapPanel)radioButtonListStep2.Items[2];
				// ReSharper restore UnusedVariable

				ListBoxItem lbi = radioButtonListStep2.ItemContainerGenerator.ContainerFromIndex(2) as ListBoxItem;

				lbi.IsEnabled = true;
				labelStep2_3.IsEnabled = true;
				labelStep2_Task.IsEnabled = true;
				labelStep2_Task.Content = selectedTask.Name;
			}
			else
			{
				ListBoxItem lbi = radioButtonListStep2.ItemContainerGenerator.ContainerFromIndex(2) as ListBoxItem;

				lbi.IsEnabled = false;
				labelStep2_Task.Content = @"(no task selected)";
				labelStep2_3.IsEnabled = false;
				labelStep2_Task.IsEnabled = false;
			}

			buttonSelectedTaskHelp.IsEnabled = true;

			// The previous flag value is saved and restored rather than cleared, so an outer
			// caller that already suppresses history updates stays suppressed.
			bool wasPreventing = preventSettingsHistoryUpdates;
			preventSettingsHistoryUpdates = true;
			try
			{
				// Index 2 is chosen only when both a task exists and the saved settings asked for
				// the selected task; otherwise the end point resets to project end.
				if (haveActiveTask && settings.LongestPathUseSelectedTask)
				{
					radioButtonListStep2.SelectedIndex = 2;
				}
				else
				{
					radioButtonListStep2.SelectedIndex = 0;
				}
			}
			catch (Exception)
			{
				radioButtonListStep2.SelectedIndex = 0;
			}
			finally
			{
				preventSettingsHistoryUpdates = wasPreventing;
			}
		}

		private void buttonCalculate_ClickCancel(object sender, RoutedEventArgs e)
		{
			// The cancel request is sent at most once per run: a second click while the worker is
			// still stopping finds cancelling already true.
			if (backgroundWorkerCriticalPathCalculation.IsBusy 
			    && !backgroundWorkerCriticalPathCalculation.CancellationPending
			    && !cancelling)
			{
				cancelling = true;

				SPAInternal.Globals.Log.WriteLogLine(SPAInternal.LogType.Normal, "Cancel clicked during LongestPath calculation");
				backgroundWorkerCriticalPathCalculation.StopImmediately();
			}
		}

		#endregion

		/// <summary>
		/// The main calculate routine that kicks off the task calculation
		/// </summary>
		/// <param name="fromProjectToolbar">TRUE if calculation is being performed from the project manager toolbar</param>
		/// // ReSharper disable InconsistentNaming
		public void calculate(bool fromProjectToolbar)
		// ReSharper restore InconsistentNaming
		{
			ProjectHistoryItem item = projectHistoryControl.SelectedProject;
			if (item == null)
			{
				return;
			}

			backgroundWorkerCriticalPathCalculation = new BackgroundWorkerEx { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			backgroundWorkerCriticalPathCalculation.DoWork += backgroundWorkerCriticalPathCalculation_DoWork;
			backgroundWorkerCriticalPathCalculation.RunWorkerCompleted += backgroundWorkerCriticalPathCalculation_RunWorkerCompleted;
			backgroundWorkerCriticalPathCalculation.ProgressChanged += backgroundWorkerCriticalPathCalculation_ProgressChanged;

			SPAInternal.Globals.Log.WriteLogLine(SPAInternal.LogType.Normal, "Initializing Worker threads");

			// The controls are copied into the shared settings object before the worker starts;
			// DoWork reads them through this object, not from the controls.
			settings.LongestPathUseBaseline	= checkBoxStep3_1.IsChecked.HasValue && checkBoxStep3_1.IsChecked.Value;
			settings.LongestPathShowOnePath = checkBoxStep3_2.IsChecked.HasValue && checkBoxStep3_2.IsChecked.Value;
			settings.LongestPathStartDate	= !dateTimePickerStep1.Value.HasValue ? DateTime.Now : dateTimePickerStep1.Value.Value;
			settings.LongestPathEndDate		= !dateTimePickerStep2.Value.HasValue ? DateTime.Now : dateTimePickerStep2.Value.Value;
			// Only index 0 counts as project start or project end; for step 2, index 1 (date) and
			// index 2 (selected task) are told apart by the next line and by UseSettingsEndDate.
			settings.LongestPathUseProjectStart = radioButtonListStep1.SelectedIndex == 0 ? true : false;
			settings.LongestPathUseProjectEnd = radioButtonListStep2.SelectedIndex == 0 ? true : false;
			settings.LongestPathUseSelectedTask = radioButtonListStep2.SelectedIndex == 2;

			// for the calc from outside the plugin the active task must be initialized here before the worker is invoked
			ITaskProvider mp = TaskProviderPluginManager.Instance.GetTaskProviderById(projectHistoryControl.SelectedProject.ToProjectSetItem().TaskProviderId);
			startupError = "";

			// This check runs before anything is started, so a selected-task run with no selected
			// task returns with the button and bar unchanged apart from the appended message.
			IBelrovelTask activeTask = mp.GetSelectedTask();
			if (settings.LongestPathUseSelectedTask && activeTask == null)
			{
				textBoxProgress.AppendText("\r\nEnd path is a selected task, but there is not a single task selected.  This may be because of previous runs where the entire project is selected.  Please select a single task and try again.\r\n");
				textBoxProgress.ScrollToEnd();
				return;
			}

			animatedProgressBar1.Value = 5;
			textBoxProgress.AppendText(DateTime.Now + "\r\n");
			textBoxProgress.AppendText("Calculating . . .\r\n");
			textBoxProgress.ScrollToEnd();

			// Change the buttonCalculate Click handler to the clickCancel routine
			buttonCalculate.Click -= buttonCalculate_Click;
			buttonCalculate.Click += buttonCalculate_ClickCancel;
			buttonCalculate.Content = "Cancel";

			// UseSettingsEndDate is true only for index 1; DoWork uses it to choose the picker
			// date over DateTime.MaxValue when the project end is not used.
			backgroundWorkerCriticalPathCalculation.RunWorkerAsync(new LPSettings()
				{
					ProjectItem = item, 
					ApplicationFolder = settings.ApplicationFolder, 
					Settings = settings, 
					UseSettingsEndDate = radioButtonListStep2.SelectedIndex == 1
				});
		}

		private void backgroundWorkerCriticalPathCalculation_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Updates that arrive after a cancel is requested are dropped, so the bar and log stop
			// moving once Cancel is clicked.
			if (!backgroundWorkerCriticalPathCalculation.CancellationPending
			    && !cancelling)
			{
				// Progress is 15 - 95 (80), as the first 10 counts are reading the file and building the dependencies
				// list.  Starting at 15 is a visual indication to the user that something is happening, instead of a 
				// completely stopped UI for the first 15-20 seconds.

				// Size of Each Loop Counter
				double loopSize = 80.0;
				int maxLoop = cp.TotalProcessCount;
				// Worked example: TotalProcessCount 40 gives 80 / 40 = 2.00 per step; a reported
				// count of 30 means 10 steps done, so the bar is set to 15 + 20 = 35.
				double loopSizeEach = Math.Round(loopSize / (double)maxLoop, 2);

				// Current Loop State.  The way the work is done the loopcount is decrementing instead of incrementing, so 
				// we need to look at it the other way around, but still give the application time to update the UI
				int loopCount = e.ProgressPercentage;
				// ProgressPercentage carries the remaining loop count rather than a percentage, so
				// the work done is the total minus that count.
				int workDone = maxLoop - loopCount;
				double loops = (double)workDone * loopSizeEach;

				animatedProgressBar1.Value = 15 + loops;
				textBoxProgress.AppendText(e.UserState + "\r\n");
				textBoxProgress.ScrollToEnd();
			}
		}

		private void ResetCalculateButton()
		{
			// Change the buttonCalculate Click handler back to the original
			buttonCalculate.Content = "Calculate";
			buttonCalculate.Click += buttonCalculate_Click;
			buttonCalculate.Click -= buttonCalculate_ClickCancel;
		}

		private void backgroundWorkerCriticalPathCalculation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// The outcome is handled in this order: worker exception, then normal completion,
				// then the else branch for a cancelled run.
				if (e.Error != null)
				{
					textBoxProgress.AppendText("Error encountered\r\n");
					textBoxProgress.AppendText(e.Error.Message + "\r\n");
					textBoxProgress.ScrollToEnd();
					animatedProgressBar1.Value = 0;
					WebBrowserResults.Navigate(null as Uri);
				}
				else if (!e.Cancelled && !backgroundWorkerCriticalPathCalculation.CancellationPending)
				{
					int result = Convert.ToInt32(e.Result);
					animatedProgressBar1.Value = 100;
					// cp is always assigned by DoWork before any result is set, so TotalPaths can
					// be read here even for the error codes.
					long numberOfPaths = cp.TotalPaths;

					// -1 is the error code from CriticalPath, whose CalcError text is shown; -2 is
					// the startup failure from DoWork, whose message is held in startupError.
					if (result == -1)
					{
						textBoxProgress.AppendText("0 paths calculated.\r\n");
						textBoxProgress.AppendText(cp.CalcError);
						textBoxProgress.ScrollToEnd();

						ResetCalculateButton();

						return;
					}
					if (result == -2)
					{
						textBoxProgress.AppendText("0 paths calculated.\r\n");
						textBoxProgress.AppendText(startupError);
						textBoxProgress.ScrollToEnd();

						ResetCalculateButton();

						return;
					}

					string suffix = "";
					if (numberOfPaths != 1)
					{
						suffix = "s";
					}
					// The #,# format groups thousands, so 12345 paths are shown as "12,345".
					textBoxProgress.AppendText("Found " + String.Format("{0:#,#}", numberOfPaths) + " path" + suffix + ".\r\n");
					textBoxProgress.ScrollToEnd();

					// A report is built only for fewer than 1000 paths; above that, the user is
					// asked to rerun with one path only.
					if (numberOfPaths < 1000)
					{
						paths = cp.CriticalPaths;
						string path = buildReport(settings.LongestPathShowOnePath);
						// writeFile returns an empty string when the file could not be written, in
						// which case the browser and the print and copy buttons are left as they
						// were.
						if (!string.IsNullOrEmpty(path))
						{
							WebBrowserResults.Source = new Uri(path);

							buttonPrint.IsEnabled = true;
							buttonCopyToClipboard.IsEnabled = true;
						}

						textBoxProgress.AppendText(DateTime.Now + "\r\n");
						textBoxProgress.ScrollToEnd();
					}
					else
					{
						textBoxProgress.AppendText(DateTime.Now + "\r\n"); 
						textBoxProgress.ScrollToEnd(); 

						string wasOrWere = "were";
						if (numberOfPaths == 1)
						{
							wasOrWere = "was";
						}
						string message = "There " + wasOrWere + " " + String.Format("{0:#,#}", numberOfPaths) + " path" + suffix + " that were tied for the longest path.\r\n";
						message += "Please recalculate with the \"Show One Path Only\" option checked.";
						MessageBox.Show(message);
					}
				}
				else
				{
					textBoxProgress.AppendText("Cancelled\r\n");
					textBoxProgress.ScrollToEnd();
					animatedProgressBar1.Value = 0;
					// Navigating to a null Uri clears the browser, and the Navigating handler lets
					// that through.
					WebBrowserResults.Navigate(null as Uri);
				}
				// The early returns for -1 and -2 reset the button themselves; every other branch
				// reaches this single reset.
				ResetCalculateButton();
			}
			catch (Exception ex)
			{
				// On a failure inside this handler, the UI is put back to its idle state before
				// the exception is thrown again.
				textBoxProgress.AppendText("Error encountered\r\n");
				textBoxProgress.ScrollToEnd();
				animatedProgressBar1.Value = 0;
				WebBrowserResults.Navigate(null as Uri);
				ResetCalculateButton();
				throw ex;
			}
		}

		private void backgroundWorkerCriticalPathCalculation_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. The local settings is the LPSettings passed to
			// RunWorkerAsync, while this.settings is the window's options object, which calculate
			// also passed in as its Settings.
			LPSettings settings = e.Argument as LPSettings;

			ITaskProvider tp = TaskProviderPluginManager.Instance.GetTaskProviderById(settings.ProjectItem.TaskProviderId);
			SPAInternal.Objects.ProjectSetItem projectSetItem = settings.ProjectItem.ToProjectSetItem();
			// Only the first project file of the set is used to read the project information.
			projectInfo = tp.GetProjectInformation(projectSetItem.ProjectFiles[0].CreateProjectItemData());
			
			// cp is created before projectInfo is checked, so the completion handler, which reads
			// cp.TotalPaths before testing the result code, finds an object even when -2 is
			// returned.
			cp = new CriticalPath(projectSetItem, projectInfo, settings.ApplicationFolder, backgroundWorkerCriticalPathCalculation);

			if (projectInfo == null)
			{
				e.Result = -2;
				startupError = "Error loading project";
				return;
			}

			DateTime start;
			if (settings.Settings.LongestPathUseProjectStart)
			{
				start = Convert.ToDateTime(projectInfo.StartDate);
			}
			else
			{
				start = settings.Settings.LongestPathStartDate;
			}

			activeTask = tp.GetSelectedTask();

			DateTime end;
			// The end point is the project finish for index 0, the picker date for index 1, and
			// DateTime.MaxValue otherwise; with a selected task, the end date is not passed on.
			if (settings.Settings.LongestPathUseProjectEnd)
			{
				end = projectInfo.FinishDate;
			}
			else if (settings.UseSettingsEndDate)
			{
				end = settings.Settings.LongestPathEndDate;
			}
			else
			{
				end = DateTime.MaxValue;
			}

			// ShowOnePath is passed to CriticalPath before the run, as well as being used later by
			// buildReport.
			cp.ShowOnePath = this.settings.LongestPathShowOnePath;
			if (this.settings.LongestPathUseSelectedTask)
			{
				// The result of calculatePath becomes e.Result, which the completion handler reads
				// as -1, -2 or a success value.
				e.Result = cp.calculatePath(start, activeTask);
			}
			else
			{
				e.Result = cp.calculatePath(start, end);
			}
		}

		public void calculateToTask()
		{
			calculate(true);
		}

		/// <summary>
		/// Builds an XHTML page with a summary and one table per path, then writes it to disk and
		/// returns the file path, or an empty string if writing failed.
		/// </summary>
		private string buildReport(bool showOnePath)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
			sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
			sb.AppendLine("<head>");
			sb.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
			sb.AppendLine("<title>Belrovel Project Analyzer - Longest Path Tool</title>");
			// The page defines printPage and copy_to_clipboard, which the print and copy buttons
			// call through InvokeScript.
			sb.AppendLine("<script type=\"text/javascript\"> ");
			sb.AppendLine("function printPage() { window.print(); } ");
			sb.AppendLine("function copy_to_clipboard() ");
			sb.AppendLine("{ ");
			sb.AppendLine("document.execCommand(\"SelectAll\") ");
			sb.AppendLine("document.execCommand(\"Copy\") ");
			sb.AppendLine("document.execCommand(\"Unselect\") ");
			sb.AppendLine("} ");
			sb.AppendLine("</script> ");
			sb.AppendLine("<style type=\"text/css\"> ");
			sb.AppendLine("<!-- ");
			sb.AppendLine("body  {font: 80% Verdana, Arial, Helvetica, sans-serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000;}");
			sb.AppendLine(".twoColElsLtHdr #container { width: 62em; background: #FFFFFF; margin: 0 auto; border: 1px solid #000000; text-align: left;} ");
			sb.AppendLine(".twoColElsLtHdr #header { background: #DDDDDD; padding: 0 10px; } ");
			sb.AppendLine(".twoColElsLtHdr #header h1 { margin: 0; padding: 10px 0; }");
			sb.AppendLine(".twoColElsLtHdr #mainContent {margin: 0 1em 0 1em; } ");
			sb.AppendLine("--> ");
			sb.AppendLine("</style>");
			sb.AppendLine("<!-- saved from url=(0014)about:internet -->");
			sb.AppendLine("</head>");
			sb.AppendLine("<body class=\"twoColElsLtHdr\">");
			sb.AppendLine("<div id=\"container\">");
			sb.AppendLine(" <div id=\"header\"><h1>Longest Path Tool</h1></div>");
			sb.AppendLine("<div id=\"mainContent\">");
			sb.AppendLine("<h2>Results</h2>");
			string dateTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
			// Project and task names are HTML-encoded so characters such as < or & appear as text
			// instead of breaking the markup.
			sb.AppendLine("<p>Date: <strong>" + dateTime + "</strong>" + "<br />Project: <strong>" + HttpUtility.HtmlEncode(projectInfo.ProjectName) + "</strong></p>");
			sb.AppendLine("<p>Paths Found: <strong>" + paths.Count + "</strong>");
			float pathDays = cp.LongestPathLengthInDays;
			sb.AppendLine("<br />Duration of Longest Path: <strong>" + pathDays.ToString("f2") + "</strong>");
			if (showOnePath)
			{
				sb.AppendLine("<p>(Only showing first path)");
			}

			sb.AppendLine("</p>");

			int pathNbr = 1;
			foreach (List<string> path in paths)
			{
				List<IBelrovelTask> tasks = cp.taskListFromPath(path);
				string s = "";
				if (tasks.Count != 1)
				{
					s = "s";
				}
				if (tasks.Count > 0)
				{
					// The link target is the fixed data prefix followed by the path number; the
					// Navigating handler strips that prefix to find the path again.
					sb.AppendLine("<p><strong>Path #" + pathNbr + ":</strong>  <a href=\"data:text/html;charset=utf-8," + pathNbr + "\">" + tasks.Count + " task" + s + "</a></p>");
				}
				else
				{
					sb.AppendLine("<p><strong>Path #" + pathNbr + ":</strong>  " + tasks.Count + " task" + s + "</p>");
				}

				sb.AppendLine("<table width=\"95%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">");
				sb.AppendLine("<tr>");
				sb.AppendLine("<td><strong>Project</strong></td>");
				sb.AppendLine("<td><strong>ID</strong></td>");
				sb.AppendLine("<td><strong>UID</strong></td>");
				sb.AppendLine("<td><strong>Name</strong></td>");
				sb.AppendLine("<td><strong>Duration</strong></td>");
				sb.AppendLine("</tr>");

				double dd = projectInfo.DayDuration;
				double total = 0.00;
				foreach (IBelrovelTask task in tasks)
				{
					double thisDuration = cp.getDuration(task.UniqueID);
					// Worked example: with a DayDuration of 8 and a getDuration value of 960, the
					// cell shows 960 / (8 * 60) = 2.00.
					thisDuration = thisDuration / (dd * 60); // find out how many MPP file days this is

					sb.AppendLine("<tr>");
					sb.AppendLine("<td>" + HttpUtility.HtmlEncode(task.Project) + "</td>");
					sb.AppendLine("<td>" + task.ID + "</td>");
					sb.AppendLine("<td>" + task.UniqueID + "</td>");
					sb.AppendLine("<td>" + HttpUtility.HtmlEncode(task.Name) + "</td>");
					sb.AppendLine("<td>" + thisDuration.ToString("n2") + "</td>");
					sb.AppendLine("</tr>");

					total += thisDuration;
				}
				sb.AppendLine("</table>");
				// With showOnePath set, only the first table is written, while "Paths Found" above
				// still shows the full count.
				if (showOnePath)
				{
					break;
				}
				pathNbr++;
			}

			// Close div, body and html tags
			sb.AppendLine("<br/>");
			sb.AppendLine("</div>");
			sb.AppendLine("</div>");
			sb.AppendLine("</BODY>");
			sb.AppendLine("</HTML>");

			// Write the results to a file
			return writeFile(sb.ToString(), settings.ApplicationFolder, settings.ApplicationTitle);
		}

		private static string writeFile(string html, string dataFolder, string appTitle)
		{
			// The report always goes to the same file in the data folder, which is overwritten on
			// each run.
			string path = dataFolder + "\\longestpath.html";

			StreamWriter sw;
			try
			{
				sw = new StreamWriter(path);
			}
			catch (Exception)
			{
				MessageBox.Show("Could not create or open the trace results file.", appTitle);
				// An empty return means the file could not be written; the caller then skips
				// loading the report.
				return "";
			}

			try
			{
				sw.WriteLine(html);
			}
			catch (Exception)
			{
				MessageBox.Show("Could not write to the trace results file.", appTitle);
				return "";
			}
			finally
			{
				// The writer is closed in finally, so the file is released even when the write
				// fails and an empty string is returned.
				sw.Close();
			}

			return path;
		}

		private void ButtonHelp_Click(object sender, RoutedEventArgs e)
		{
			// Any exception from finding or opening the help page is caught here and does not
			// leave this handler.
			try
			{
				string chm = Win32Helper.GetLocalPath(@"help\tools\longestpath\default.htm");
				Help.ShowHelp(null, chm);
			}
			catch (Exception ex)
			{
				ex.ToFormattedExceptionString();
			}
		}

		private void WebBrowserResults_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
		{
			// A null Uri is the request made to clear the browser, so it is allowed through.
			if (e.Uri == null)
			{
				e.Cancel = false;
				return;
			}

			Uri Url = e.Uri;
			string OriginalString = Url.OriginalString;
			// Only the report file ending in .html and the report's own data links pass; any other
			// address is cancelled.
			if (!OriginalString.StartsWith("data") && !OriginalString.EndsWith(".html"))
			{
				e.Cancel = true;
			}

			if (!OriginalString.StartsWith("data"))
			{
				return;
			}

			// 29 is the length of the data:text/html;charset=utf-8, prefix written by buildReport,
			// so what remains is the path number, such as "3".
			string encodedHTML = OriginalString.Substring(29);

			int pathNum = int.Parse(encodedHTML);
			filter(pathNum);

			// The data link is always cancelled after filtering, so the report page stays loaded
			// in the browser.
			e.Cancel = true;
		}

		private void filter(int pathNum)
		{
			Cursor = System.Windows.Input.Cursors.Wait;

			// Report path numbers start at 1, so path 1 is index 0.
			List<string> path = paths[pathNum - 1];

			// All we care about are the UIDs, we can get the task names later on
			ITaskProvider mp = TaskProviderPluginManager.Instance.GetTaskProviderById(projectHistoryControl.SelectedProject.TaskProviderId);
			var tasks = cp.taskListFromPath(path).Select(p => p.UniqueID).ToList();
			// The provider's active project is set to the selected project's first file before
			// filtering to the path's unique IDs.
			mp.SetActiveProject(projectHistoryControl.SelectedProject.ToProjectSetItem().ProjectFiles[0].CreateProjectItemData());
			mp.PerformFilterOnTasks(tasks, false, "");

			Cursor = System.Windows.Input.Cursors.Arrow;
		}

		private void buttonPrint_Click(object sender, RoutedEventArgs e)
		{
			WebBrowserResults.InvokeScript("printPage");
		}

		private void buttonCopyToClipboard_Click(object sender, RoutedEventArgs e)
		{
			WebBrowserResults.InvokeScript("copy_to_clipboard");
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Size, position and maximized state saved here are read back by LoadWindowSettings
			// the next time the window loads.
			Settings.Default.LongestPath_WinSize = new Size((int)Width, (int)Height);
			Settings.Default.LongestPath_WinPosition = new Point((int) Left, (int) Top);
			Settings.Default.LongestPath_WinMaximized = (WindowState == WindowState.Maximized);
			// The history list is replaced with the control's current MRU list and saved together
			// with the window settings.
			Settings.Default.LongestPathHistory = new ProjectHistoryList(){ HistoryItems = projectHistoryControl.GetMRU() };
			Settings.Default.Save();
		}

		private void buttonSelectedTaskHelp_Click(object sender, RoutedEventArgs e)
		{
			popupSelectedTaskHelp.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
			popupSelectedTaskHelp.PlacementTarget = buttonSelectedTaskHelp;
			popupSelectedTaskHelp.IsOpen = true;
			// StaysOpen false lets a click outside the popup close it; the close button below
			// closes it as well.
			popupSelectedTaskHelp.StaysOpen = false;
		}

		private void buttonWhatHelpClose_Click(object sender, RoutedEventArgs e)
		{
			popupSelectedTaskHelp.IsOpen = false;
		}

		private void projectHistoryControl_SelectedItemChanged(object sender, EventArgs e)
		{
			// enable calculate button once a valid selection has been made
			buttonCalculate.IsEnabled = (projectHistoryControl.SelectedProject != null);

			// retrieve the active task
			if (projectHistoryControl.SelectedProject != null)
			{
				ITaskProvider mp = TaskProviderPluginManager.Instance.GetTaskProviderById(projectHistoryControl.SelectedProject.ToProjectSetItem().TaskProviderId);
				UpdateControls(mp.GetSelectedTask());
			}
			else
			{
				UpdateControls(null);
			}

			// This runs after UpdateControls, so a stored per-project choice replaces the default
			// end point that UpdateControls just picked.
			RetrieveProjectSettingsHistory();
		}

		private void checkBoxStep3_1_Checked(object sender, RoutedEventArgs e)
		{
			UpdateUI();
		}

		private void checkBoxStep3_1_Unchecked(object sender, RoutedEventArgs e)
		{
			UpdateUI();
		}

		private void UpdateUI()
		{
			// With baseline checked, the start choice is locked and the baseline notice is shown;
			// an indeterminate (null) check disables the list and hides the notice.
			radioButtonListStep1.IsEnabled = !checkBoxStep3_1.IsChecked.GetValueOrDefault() 
				&& checkBoxStep3_1.IsChecked != null;
			textBlockUsingBaselineValues.Visibility = checkBoxStep3_1.IsChecked.GetValueOrDefault()
													  && checkBoxStep3_1.IsChecked != null
				                                          ? Visibility.Visible 
				                                          : Visibility.Hidden;
		}

		#region Window Settings

		private void LoadWindowSettings()
		{
			Size winSize = Settings.Default.LongestPath_WinSize;
			Width = winSize.Width;
			Height = winSize.Height;
			Point winPosition = Settings.Default.LongestPath_WinPosition;
			Left = winPosition.X;
			Top = winPosition.Y;
			bool maximized = Settings.Default.LongestPath_WinMaximized;
			// Width, height and position are applied before the state, so a window restored from
			// maximized returns to the saved bounds.
			WindowState = (maximized ? WindowState.Maximized : WindowState.Normal);
		}		

		#endregion

		private void UpdateProjectSettingsHistory()
		{
			if (preventSettingsHistoryUpdates)
			{
				return;
			}

			ProjectHistoryItem projectItem = projectHistoryControl.SelectedProject;

			if (projectItem != null)
			{
				string projectFriendlyName = projectItem.FriendlyName;

				// An existing entry for this project is updated in place; a new project gets a
				// fresh LPSettings.
				LPSettings settings = (ProjectSettingsHistory.ContainsKey(projectFriendlyName)
					                       ? ProjectSettingsHistory[projectFriendlyName]
					                       : new LPSettings());

				// The window's options object is refreshed from the controls first, so the clone
				// stored below matches what is on screen.
				this.settings.LongestPathUseBaseline = checkBoxStep3_1.IsChecked != null && (bool) checkBoxStep3_1.IsChecked;
				this.settings.LongestPathShowOnePath = checkBoxStep3_2.IsChecked != null && (bool) checkBoxStep3_2.IsChecked;
				this.settings.LongestPathStartDate	= !dateTimePickerStep1.Value.HasValue ? DateTime.Now : dateTimePickerStep1.Value.Value;
				this.settings.LongestPathEndDate		= !dateTimePickerStep2.Value.HasValue ? DateTime.Now : dateTimePickerStep2.Value.Value;
				this.settings.LongestPathUseProjectStart = (radioButtonListStep1.SelectedIndex == 0 ? true : false);
				this.settings.LongestPathUseProjectEnd = (radioButtonListStep2.SelectedIndex == 0 ? true : false);
				this.settings.LongestPathUseSelectedTask = radioButtonListStep2.SelectedIndex == 2;
				settings.ProjectItem = projectItem;
				settings.ApplicationFolder = this.settings.ApplicationFolder;
				// Each entry keeps its own copy of the option values at the moment of saving.
				settings.Settings = this.settings.Clone();
				settings.UseSettingsEndDate = (radioButtonListStep2.SelectedIndex == 1);

				ProjectSettingsHistory[projectFriendlyName] = settings;
				
				// Every saved change writes the whole dictionary to disk, not only the entry that
				// changed.
				SaveProjectSettingsHistory();
			}
		}

		private void SaveProjectSettingsHistory()
		{
			DataContractSerializer serializer = new DataContractSerializer(ProjectSettingsHistory.GetType());
			
			string configFilePath = System.IO.Path.Combine(SPAInternal.Globals.AppDataFolder, CONFIG_FILENAME);
			
			// FileMode.Create truncates an existing file, so the file always holds exactly the
			// current dictionary.
			using (FileStream fs = File.Open(configFilePath, FileMode.Create))
			{
                serializer.WriteObject(fs, ProjectSettingsHistory);
			}
		}

		private void LoadProjectSettingsHistory()
		{
			ProjectSettingsHistory.Clear();

			string configFilePath = System.IO.Path.Combine(SPAInternal.Globals.AppDataFolder, CONFIG_FILENAME);

			if (!File.Exists(configFilePath))
			{
				// If there is no file in the app data folder, a file of the same name relative to
				// the current directory is tried instead.
				configFilePath = CONFIG_FILENAME;
			}

			if (!File.Exists(configFilePath))
			{
				return;
			}

			preventSettingsHistoryUpdates = true;
			try
			{
				DataContractSerializer serializer = new DataContractSerializer(ProjectSettingsHistory.GetType());
			
				using (FileStream fs = File.Open(configFilePath, FileMode.Open, FileAccess.Read))
				{
					// Entries are merged into the cleared field instead of replacing it, because
					// the field is readonly.
					Dictionary<string, LPSettings> settingObject = (Dictionary<string, LPSettings>)serializer.ReadObject(fs);

					if (settingObject != null)
					{
						foreach (KeyValuePair<string, LPSettings> settings in settingObject)
						{
							ProjectSettingsHistory[settings.Key] = settings.Value;
						}
					}
				}
			}
			catch (SerializationException)
			{
				// A damaged file leaves the history empty, as when no settings file exists.
			}
			finally
			{
				// The flag is cleared in finally, so a failed read does not leave history updates
				// switched off.
				preventSettingsHistoryUpdates = false;
			}
		}

		private void RetrieveProjectSettingsHistory()
		{
			if (projectHistoryControl.SelectedProject == null)
			{
				return;
			}

			// Setting the controls below raises their change handlers, which return at once while
			// this flag is set.
			preventSettingsHistoryUpdates = true;

			// The controls are set from the stored entry, which holds this project's own options.
			string projectFriendlyName = projectHistoryControl.SelectedProject.FriendlyName;

			if (ProjectSettingsHistory.ContainsKey(projectFriendlyName))
			{
				LPSettings settings = ProjectSettingsHistory[projectFriendlyName];
				// The stored flags are mapped back to the list indexes that calculate and
				// UpdateProjectSettingsHistory use: project end 0, date 1, selected task 2.
				if (settings.Settings.LongestPathUseProjectStart)
				{
					radioButtonListStep1.SelectedIndex = 0;
				}
				else
				{
					radioButtonListStep1.SelectedIndex = 1;
					dateTimePickerStep1.Value = settings.Settings.LongestPathStartDate;
				}

				if (settings.Settings.LongestPathUseProjectEnd)
				{
					radioButtonListStep2.SelectedIndex = 0;
				}
				else
					if (settings.Settings.LongestPathUseSelectedTask)
					{
						radioButtonListStep2.SelectedIndex = 2;
					}
					else
					{
						radioButtonListStep2.SelectedIndex = 1;
						dateTimePickerStep2.Value = settings.Settings.LongestPathEndDate;
					}

				checkBoxStep3_1.IsChecked = settings.Settings.LongestPathUseBaseline;
				checkBoxStep3_2.IsChecked = settings.Settings.LongestPathShowOnePath;
			}

			// The flag is always cleared here, even if it was already set before this call.
			preventSettingsHistoryUpdates = false;
		}

		#region Save Controls on Change

		private void radioButtonListStep1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Each option control's change handler stores the current choices for the selected
			// project, unless updates are being suppressed.
			UpdateProjectSettingsHistory();
		}

		private void radioButtonListStep2_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UpdateProjectSettingsHistory();
		}

		private void checkBoxStep3_2_Click(object sender, RoutedEventArgs e)
		{
			UpdateProjectSettingsHistory();
		}

		private void checkBoxStep3_1_Click(object sender, RoutedEventArgs e)
		{
			UpdateProjectSettingsHistory();
		}

		private void dateTimePickerStep1_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
		{
			UpdateProjectSettingsHistory();
		}

		private void dateTimePickerStep2_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
		{
			UpdateProjectSettingsHistory();
		}

		#endregion
	}
}
