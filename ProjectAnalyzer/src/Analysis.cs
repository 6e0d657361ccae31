using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;

namespace ProjectAnalyzer
{
    /// <summary>
    /// What the main window offers and runs: the reports the licence allows, and one analysis of
    /// chosen project files through a report and a renderer.
    /// </summary>
    public class Analysis
    {
        private TaskAbstracter taskAbstracter = new TaskAbstracter();
        private ReportRunner reportRunner = new ReportRunner();

        /// <summary>
        /// The errors of the last run: extraction first, then scoring, report and renderers.
        /// </summary>
        public List<string> ErrorList
        {
            get { return taskAbstracter.ErrorList.Concat(reportRunner.ErrorList).ToList(); }
        }

        /// <summary>
        /// The reports by name; a pro report only with a pro licence.
        /// </summary>
        public static List<ISPAReport> GetOfferedReports(List<ISPAReport> reports)
        {
            return reports.Where(p => !p.IsProFeature || Globals.IsProVersion).OrderBy(p => p.ReportName).ToList();
        }

        /// <summary>
        /// Extracts the tasks of the projects through their provider, then scores the criteria and
        /// runs the report through the renderer (none for a report with its own) with its settings. Returns the outputs to show or
        /// open; an extraction that fails stops the run.
        /// </summary>
        public List<Pair<IOutputRenderer, OutputDefinition>> Run(string taskProviderId, List<ProjectItemData> projects, ISPAReport report, List<Criteria> criteriaList, IOutputRenderer renderer, Dictionary<string, string> rendererSettings)
        {
            reportRunner.ErrorList.Clear();
            var projectSetItem = new ProjectSetItem() { Name = "Analysis", TaskProviderId = taskProviderId };
            projectSetItem.ProjectFiles.AddRange(projects.Select(p => new ProjectFileSet() { FileName = p.Name, Identifier = p.ProjectData }));

            var inputItems = new ScoringInputItems()
            {
                ExtractedTasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>(),
                ProjectInfo = new Dictionary<string, ProjectInformation>(),
                CriteriaList = criteriaList
            };
            if (!taskAbstracter.ExtractTasks(inputItems.ExtractedTasksByProject, inputItems.ProjectInfo, new List<ProjectSetItem>() { projectSetItem }))
            {
                return new List<Pair<IOutputRenderer, OutputDefinition>>();
            }

            // The report's settings are kept under its own id, the one the window edits them by.
            var reportItem = new ReportItem() { ReportId = report.Id, ReportItemId = report.Id, ReportName = report.ReportName, ReportInterface = report };
            var renderers = new List<IOutputRenderer>();
            var rendererSettingsById = new Dictionary<string, Dictionary<string, string>>();
            if (renderer != null)
            {
                renderers.Add(renderer);
                if (rendererSettings != null)
                {
                    rendererSettingsById[renderer.Id] = rendererSettings;
                }
            }
            return reportRunner.Run(reportItem, inputItems, renderers, rendererSettingsById);
        }

        /// <summary>
        /// Opens a file output through its renderer; one that fails leaves the renderer's error in
        /// ErrorList.
        /// </summary>
        public bool OpenFile(Pair<IOutputRenderer, OutputDefinition> output)
        {
            if (output.First.DoOutputFile(output.Second))
            {
                return true;
            }
            reportRunner.ErrorList.Add(output.First.RendererName + ": " + output.First.LastError);
            return false;
        }
    }
}
