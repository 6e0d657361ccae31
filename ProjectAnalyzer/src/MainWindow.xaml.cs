using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;

namespace ProjectAnalyzer
{
    /// <summary>
    /// The analyser's one window: project files through a task provider, a report with its
    /// criteria and settings, an output, and the outputs of the last run.
    /// </summary>
    public partial class MainWindow : Window
    {
        private Analysis analysis = new Analysis();
        private List<ProjectItemData> projects = new List<ProjectItemData>();
        private List<IOutputRenderer> renderers;
        private Dictionary<string, Dictionary<string, string>> rendererSettings = new Dictionary<string, Dictionary<string, string>>();
        private List<string> reportsSetUp = new List<string>();

        public MainWindow()
        {
            InitializeComponent();
            renderers = SPAPluginLoader.Instance.GetPluginList<IOutputRenderer>(typeof(IOutputRenderer));
            providerBox.ItemsSource = TaskProviderPluginManager.Instance.GetTaskProviderList();
            providerBox.SelectedIndex = 0;
            criteriaBox.ItemsSource = CriteriaPluginManager.Instance.GetOfferedCriteria();
            criteriaBox.SelectAll();
            reportBox.ItemsSource = Analysis.GetOfferedReports(ReportPluginManager.Instance.GetReportList());
            reportBox.SelectedIndex = 0;
        }

        private ISPAReport SelectedReport
        {
            get { return reportBox.SelectedItem as ISPAReport; }
        }

        private IOutputRenderer SelectedRenderer
        {
            get { return rendererBox.SelectedItem as IOutputRenderer; }
        }

        private void SelectProjects_Click(object sender, RoutedEventArgs e)
        {
            var taskProvider = providerBox.SelectedItem as ITaskProvider;
            if (taskProvider == null)
            {
                return;
            }
            var selected = new List<ProjectItemData>();
            if (taskProvider.SelectProjects(ref selected))
            {
                projects = selected;
                projectsText.Text = string.Join(", ", projects.Select(p => taskProvider.RenderItemShortName(p)));
            }
        }

        private void ReportBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ISPAReport report = SelectedReport;
            rendererBox.ItemsSource = (report == null || report.BuiltInRenderer) ? new List<IOutputRenderer>() : ReportRunner.GetSupportedRenderers(report, renderers);
            rendererBox.SelectedIndex = 0;
            reportSettingsButton.IsEnabled = report != null && report.HasCustomReportSettingsControl;
            criteriaBox.IsEnabled = report != null && !report.HasInternalCriteria;
        }

        private void RendererBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            rendererSettingsButton.IsEnabled = SelectedRenderer != null && SelectedRenderer.HasCustomSettings;
        }

        private void ReportSettings_Click(object sender, RoutedEventArgs e)
        {
            ShowReportSettings(SelectedReport);
        }

        /// <summary>
        /// Shows the report's settings control in a dialog; a report that needs setting up keeps
        /// them once the dialog is closed, and stays not set up when the dialog is cancelled.
        /// </summary>
        private void ShowReportSettings(ISPAReport report)
        {
            UserControl control = report.GetCustomReportSettingsControl(report.Id);
            bool? result = null;
            if (control != null)
            {
                var dialog = new Window() { Owner = this, Title = report.ReportName, Content = control, SizeToContent = SizeToContent.WidthAndHeight };
                result = dialog.ShowDialog();
                dialog.Content = null;
            }
            if (report.RequiresInitialSetup)
            {
                if (result == false)
                {
                    return;
                }
                report.SaveInitialSettings(report.Id);
            }
            reportsSetUp.Add(report.Id);
        }

        private void RendererSettings_Click(object sender, RoutedEventArgs e)
        {
            IOutputRenderer renderer = SelectedRenderer;
            Dictionary<string, string> settings;
            if (!rendererSettings.TryGetValue(renderer.Id, out settings))
            {
                settings = renderer.HasDefaultSettings ? renderer.GetDefaultSettings(SelectedReport.Id) : new Dictionary<string, string>();
            }
            if (renderer.ShowCustomSettingsForm(ref settings))
            {
                rendererSettings[renderer.Id] = settings;
            }
        }

        /// <summary>
        /// Runs the analysis and shows each output in a tab, or opens its file.
        /// </summary>
        private void Run_Click(object sender, RoutedEventArgs e)
        {
            ISPAReport report = SelectedReport;
            var taskProvider = providerBox.SelectedItem as ITaskProvider;
            if (report == null || taskProvider == null || projects.Count == 0)
            {
                errorText.Text = "Select the project files and a report first.";
                return;
            }
            if (report.RequiresInitialSetup && !reportsSetUp.Contains(report.Id))
            {
                ShowReportSettings(report);
            }

            IOutputRenderer renderer = SelectedRenderer;
            Dictionary<string, string> settings = null;
            if (renderer != null)
            {
                rendererSettings.TryGetValue(renderer.Id, out settings);
            }
            List<Criteria> criteriaList = criteriaBox.SelectedItems.Cast<Criteria>().ToList();

            Cursor = Cursors.Wait;
            // Renderers hand back the same control on every run, so the old tabs let go of theirs.
            foreach (TabItem tab in outputTabs.Items)
            {
                tab.Content = null;
            }
            outputTabs.Items.Clear();
            try
            {
                foreach (Pair<IOutputRenderer, OutputDefinition> output in analysis.Run(taskProvider.Id, projects, report, criteriaList, renderer, settings))
                {
                    if (output.Second.HasOutputDisplay)
                    {
                        UserControl control = output.First.DoOutputDisplay(output.Second);
                        if (control != null && control.Parent == null)
                        {
                            outputTabs.Items.Add(new TabItem() { Header = output.Second.DisplayName, Content = control });
                        }
                    }
                    else if (output.Second.HasOutputFile)
                    {
                        analysis.OpenFile(output);
                    }
                }
                outputTabs.SelectedIndex = 0;
                errorText.Text = string.Join(Environment.NewLine, analysis.ErrorList);
            }
            catch (Exception exception)
            {
                errorText.Text = exception.Message;
            }
            finally
            {
                Cursor = null;
            }
        }
    }
}
