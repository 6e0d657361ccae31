using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Runs one report item over the extracted tasks: scores its criteria, runs the report, fills
    /// the ReportOutput and has each renderer the report supports render it. The renderers' task
    /// requests go back to the task provider of the project they name.
    /// </summary>
    public class ReportRunner
    {
        private List<string> errorList = new List<string>();

        /// <summary>
        /// The errors of the last run and of the renderers' task requests since.
        /// </summary>
        public List<string> ErrorList
        {
            get { return errorList; }
        }

        /// <summary>
        /// The loaded renderers the report supports, its default renderers first.
        /// </summary>
        public static List<IOutputRenderer> GetSupportedRenderers(ISPAReport report, List<IOutputRenderer> renderers)
        {
            List<string> ids = (report.DefaultRenderers ?? new List<string>()).Concat(report.SupportedRenderers ?? new List<string>()).Distinct().ToList();
            return ids.SelectMany(id => renderers.Where(p => p.Id == id)).ToList();
        }

        /// <summary>
        /// The report's own criteria when it has internal criteria, else those of the input.
        /// </summary>
        public static List<Criteria> GetCriteria(ReportItem reportItem, ScoringInputItems inputItems)
        {
            ISPAReport report = reportItem.ReportInterface;
            List<Criteria> criteriaList = report.HasInternalCriteria ? report.GetReportCriteria(reportItem.ReportItemId) : inputItems.CriteriaList;
            return criteriaList ?? new List<Criteria>();
        }

        /// <summary>
        /// Scores, runs the report and renders its output through every renderer given that the
        /// report supports. Returns each output made with the renderer that shows or opens it;
        /// failures are in ErrorList. A report with its own renderer renders in RunReport and is
        /// then displayed by itself.
        /// </summary>
        public List<Pair<IOutputRenderer, OutputDefinition>> Run(ReportItem reportItem, ScoringInputItems inputItems, List<IOutputRenderer> renderers, Dictionary<string, Dictionary<string, string>> rendererSettings)
        {
            errorList.Clear();
            var outputs = new List<Pair<IOutputRenderer, OutputDefinition>>();
            ISPAReport report = reportItem.ReportInterface;

            List<Criteria> criteriaList = GetCriteria(reportItem, inputItems);
            Dictionary<ExtractedTaskInformation, List<Score>> scores = new CriteriaEvaluator().ScoreProjects(inputItems, criteriaList);
            foreach (Score score in scores.Values.SelectMany(p => p).Where(p => !string.IsNullOrEmpty(p.ErrorText)))
            {
                errorList.Add(score.ErrorText);
            }

            object data = report.RequiresInitialSetup ? report.GetInitialSettings(reportItem.ReportItemId) : null;
            if (!report.RunReport(inputItems.ExtractedTasksByProject, scores, data))
            {
                errorList.Add(report.ReportName + ": " + report.LastError);
                return outputs;
            }
            if (report.BuiltInRenderer)
            {
                report.DisplayReport();
                return outputs;
            }

            ReportOutput reportOutput = CreateReportOutput(reportItem, inputItems, criteriaList, scores);
            foreach (IOutputRenderer renderer in GetSupportedRenderers(report, renderers))
            {
                Dictionary<string, string> settings;
                if (rendererSettings == null || !rendererSettings.TryGetValue(renderer.Id, out settings))
                {
                    settings = renderer.HasDefaultSettings ? renderer.GetDefaultSettings(report.Id) : new Dictionary<string, string>();
                }
                if (!renderer.Initialize(settings))
                {
                    errorList.Add(renderer.RendererName + ": " + renderer.LastError);
                    continue;
                }
                renderer.OutputRequest -= OnOutputRequest;
                renderer.OutputRequest += OnOutputRequest;

                // Renderers keep the outputs of earlier runs, so only those added now are taken.
                int earlierOutputs = renderer.FinalOutputs.Count;
                if (!renderer.RenderOutput(reportOutput, new FinalReportOutputInformation()))
                {
                    errorList.Add(renderer.RendererName + ": " + renderer.LastError);
                    continue;
                }
                outputs.AddRange(renderer.FinalOutputs.Skip(earlierOutputs).Select(p => new Pair<IOutputRenderer, OutputDefinition>(renderer, p)));
            }
            return outputs;
        }

        /// <summary>
        /// One output item per criterion, in the criteria's order, holding its score per project
        /// and, per project, the scores of all criteria.
        /// </summary>
        public static ReportOutput CreateReportOutput(ReportItem reportItem, ScoringInputItems inputItems, List<Criteria> criteriaList, Dictionary<ExtractedTaskInformation, List<Score>> scores)
        {
            bool justificationEnabled = inputItems.JustificationEnabled;
            var reportOutput = new ReportOutput()
            {
                ReportTypeId = reportItem.ReportInterface.Id,
                ReportName = string.IsNullOrEmpty(reportItem.ReportName) ? reportItem.ReportInterface.ReportName : reportItem.ReportName,
                ReportItemId = reportItem.ReportItemId,
                RunDate = DateTime.Now,
                ExtractedTasksByProject = inputItems.ExtractedTasksByProject,
                ExtractedTasksByProjectWithExternals = inputItems.ExtractedTasksByProject,
                ProjectKeys = inputItems.ExtractedTasksByProject.Keys.ToList(),
                IsJustificationEnabled = () => justificationEnabled
            };
            for (int i = 0; i < criteriaList.Count; i++)
            {
                var outputItem = new ReportOutputItem()
                {
                    Criteria = criteriaList[i],
                    SortOrder = i + 1,
                    RowNumber = i + 1,
                    ColumnNumber = i + 1,
                    Score = new SerializableDictionary<ExtractedTaskInformation, Score>()
                };
                foreach (ExtractedTaskInformation key in reportOutput.ProjectKeys)
                {
                    outputItem.Score[key] = scores[key][i];
                    outputItem.FullScoresByProject[key] = scores[key];
                }
                reportOutput.OutputItems.Add(outputItem);
            }
            return reportOutput;
        }

        /// <summary>
        /// Filters or highlights the matched or justified tasks of the score in the project they
        /// came from.
        /// </summary>
        private void OnOutputRequest(IOutputRenderer renderer, RendererEventArgs e)
        {
            ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(e.Key.TaskProviderId);
            if (taskProvider == null)
            {
                errorList.Add(renderer.RendererName + ": no task provider with id " + e.Key.TaskProviderId + " is loaded.");
                return;
            }
            List<string> taskIds = e.FilterCategory == RendererEventArgs.TaskCategories.Justified ? e.Score.JustifiedIds : e.Score.MatchedIds;
            if (!taskProvider.SetActiveProject(e.Key.ProjectItemData) || !taskProvider.PerformFilterOnTasks(taskIds, e.Highlight, e.Criteria.JustificationField))
            {
                errorList.Add(taskProvider.ProviderName + ": " + taskProvider.LastError);
            }
        }
    }
}
