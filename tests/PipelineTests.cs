using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using ProjectAnalyzer;
using Renderers;
using SPACommon;
using SPACommon.Objects;
using SPACriteria;
using SPAInternal;
using SPAInternal.Objects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// An analysis as the analyser runs it: the project file in data/sal through the SAL task
    /// provider plugin, the criteria plugins, a report plugin and a renderer.
    /// </summary>
    public class PipelineTests : IDisposable
    {
        private static readonly string Schedule = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sal", "SalSchedule.xml");
        private readonly string outputDirectory = Path.Combine(Path.GetTempPath(), "pipeline-" + Guid.NewGuid().ToString("N"));

        public PipelineTests()
        {
            // Excel counts as installed when its class is registered, as the installer leaves it.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\Excel.Application").Close();
            Directory.CreateDirectory(outputDirectory);
        }

        public void Dispose()
        {
            Directory.Delete(outputDirectory, true);
        }

        /// <summary>
        /// Milestones, missing successors and open float (a licensed criterion, which fails here).
        /// </summary>
        private static List<Criteria> SomeCriteria()
        {
            var ids = new[] { new MilestoneTasks().id(), new MissingSuccessors().id(), new OpenFloat().id() };
            return CriteriaPluginManager.Instance.GetOfferedCriteria().Where(p => ids.Contains(p.CriteriaId)).OrderBy(p => Array.IndexOf(ids, p.CriteriaId)).ToList();
        }

        [Fact]
        public void SimpleListReportOfAProjectFileGoesToTheExcelOutputWithEachCriterionsCount()
        {
            var analysis = new Analysis();
            ISPAReport report = ReportPluginManager.Instance.GetReportInstance(ReportTypeIds.SimpleListId);
            var settings = new Dictionary<string, string>()
            {
                { "TemplateFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "Simple List", "Excel", "Excel-Simple-Report-Template.xls") },
                { "OutputDirectory", outputDirectory }
            };

            var outputs = analysis.Run(SPAInternal.Globals.SALTaskProviderId, new List<ProjectItemData>() { new ProjectItemData() { Name = Schedule, ProjectData = Schedule } },
                report, SomeCriteria(), new ExcelGraphicsDriver(), settings);

            // The licensed criterion fails with the refusing licence; the others still score.
            Assert.Equal("Open Float Tasks: the calculation failed.", analysis.ErrorList.Single());
            OutputDefinition output = outputs.Single().Second;
            Assert.True(output.HasOutputFile);
            string text = System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(output.OutputFileName), @"(?m)^[A-Z]+[0-9]+\t", "");
            // Name, count, justified, score: 1 milestone of 11 tasks, 2 of the 6 open detail tasks
            // without a successor (Handover, Snag list).
            Assert.Matches(@"Milestone Tasks\W+1\W+Off\W+9\.1", text);
            Assert.Matches(@"Missing Successors\W+2\W+Off\W+33\.3", text);
        }

        [Fact]
        public void ScorecardReportOfAProjectFileGivesEachCriterionsRenderedScoreAndTheFailedOnesError()
        {
            var projectSetItem = new ProjectSetItem() { Name = "Fit-out", TaskProviderId = SPAInternal.Globals.SALTaskProviderId };
            projectSetItem.ProjectFiles.Add(new ProjectFileSet() { FileName = Schedule });
            var inputItems = new ScoringInputItems()
            {
                ExtractedTasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>(),
                ProjectInfo = new Dictionary<string, ProjectInformation>(),
                CriteriaList = SomeCriteria()
            };
            Assert.True(new TaskAbstracter().ExtractTasks(inputItems.ExtractedTasksByProject, inputItems.ProjectInfo, new List<ProjectSetItem>() { projectSetItem }));
            var reportItem = new ReportItem() { ReportInterface = ReportPluginManager.Instance.GetReportInstance("{CEC25E60-6D04-49c1-B167-18C2A7500731}") };

            List<Criteria> criteriaList = ReportRunner.GetCriteria(reportItem, inputItems);
            Dictionary<ExtractedTaskInformation, List<Score>> scores = new CriteriaEvaluator().ScoreProjects(inputItems, criteriaList);
            Assert.True(reportItem.ReportInterface.RunReport(inputItems.ExtractedTasksByProject, scores, null));
            ReportOutput reportOutput = ReportRunner.CreateReportOutput(reportItem, inputItems, criteriaList, scores);

            ExtractedTaskInformation key = reportOutput.ProjectKeys.Single();
            List<RenderedScore> rendered = reportOutput.OutputItems.OrderBy(p => p.SortOrder)
                .Select(p => RenderedScore.FromScoreAndCriteria(p.Score[key], p.Criteria, p.SortOrder, null, key.CanFilter)).ToList();
            Assert.Equal(new[] { "Milestone Tasks", "Missing Successors", "Open Float Tasks" }, rendered.Select(p => p.Criteria.Name));
            Assert.Equal(new[] { "(1 task)", "(2 tasks)", "(0 tasks)" }, rendered.Select(p => p.MatchedText));
            Assert.Equal(new[] { "Handover", "Snag list" }, rendered[1].Score.MatchedTasks.Select(p => p.TaskName));
            Assert.Equal(new string[] { null, null, "Open Float Tasks: the calculation failed." }, rendered.Select(p => p.Score.ErrorText));
        }

        [Fact]
        public void JustifiedTasksLeaveTheScoreOnlyWhereTheCriterionSaysAndSpaFiltersScoreTheirMatches()
        {
            var projectInfo = new Dictionary<string, ProjectInformation>();
            List<IBelrovelTask> tasks = ProjectFiles.Read(projectInfo, Schedule).Values.Single();
            tasks.Single(p => p.Name == "Snag list").Text1 = "Agreed with the client";
            Criteria missingSuccessors = SomeCriteria()[1];
            missingSuccessors.AllowsJustification = true;
            missingSuccessors.JustificationField = "Text1";
            var evaluator = new CriteriaEvaluator();

            // Snag list is justified: it leaves the count only when justification affects scoring.
            Score score = evaluator.ScoreCriteria(missingSuccessors, tasks, projectInfo[Schedule], null, true);
            Assert.Equal(new[] { 2f, 1f }, new[] { score.Matched, score.Justified });
            Assert.Equal("Agreed with the client", score.JustifiedTasks.Single().JustificationText);
            missingSuccessors.JustificationAffectsScoring = true;
            score = evaluator.ScoreCriteria(missingSuccessors, tasks, projectInfo[Schedule], null, true);
            Assert.Equal(new[] { 1f, 1f }, new[] { score.Matched, score.Justified });
            Assert.True(score.AffectedByJustification);
            Assert.Equal(new[] { "Handover" }, score.MatchedTasks.Select(p => p.TaskName));
            Assert.Equal(1f / 6 * 100, score.Percent, 3);
            score = evaluator.ScoreCriteria(missingSuccessors, tasks, projectInfo[Schedule], null, false);
            Assert.Equal(new[] { 2f, 0f }, new[] { score.Matched, score.Justified });

            // An SPA filter criterion: the active tasks whose name contains "works".
            var filter = new FilterItem() { ID = Guid.NewGuid(), Items = new List<FilterItemDetails>() { new FilterItemDetails() { FieldName = "Name", AndOr = "and", Operator = ComparisonOperator.contains, Value = "works" } } };
            var byFilter = new Criteria() { Name = "Works", FilterId = filter.ID.ToString(), ScoringSource = ScoringSource.CustomSPAFilters };
            score = evaluator.ScoreCriteria(byFilter, tasks, projectInfo[Schedule], new List<FilterItem>() { filter }, false);
            Assert.Equal(new[] { "Electrical works" }, score.MatchedTasks.Select(p => p.TaskName));
            Assert.Equal(filter.ID.ToString(), score.CriteriaId);
            Assert.Equal(tasks.Count(p => p.Active), score.Total);
        }

        [Fact]
        public void AFileOutputThatCannotBeOpenedLeavesItsErrorWithTheRunsErrors()
        {
            var analysis = new Analysis();
            string missing = Path.Combine(outputDirectory, "report.xls");

            Assert.False(analysis.OpenFile(new Pair<IOutputRenderer, OutputDefinition>(new ExcelGraphicsDriver(), new OutputDefinition() { HasOutputFile = true, OutputFileName = missing })));
            Assert.StartsWith("Excel: Could not find file: " + missing + ".  You may not have specified an output folder", analysis.ErrorList.Single());
        }

        [Fact]
        public void TheCriteriaOfferedAreOnePerLoadedCriteriaPluginByName()
        {
            List<Criteria> offered = CriteriaPluginManager.Instance.GetOfferedCriteria();

            Assert.Equal(CriteriaPluginManager.Instance.GetCriteriaList().OrderBy(p => p.CriteriaName()).Select(p => p.id()), offered.Select(p => p.CriteriaId));
            Assert.Contains(offered, p => p.Name == "Milestone Tasks" && p.CriteriaId == new MilestoneTasks().id());
        }

        [Fact]
        public void WithoutAProLicenceTheProReportsAreNotOffered()
        {
            List<ISPAReport> reports = ReportPluginManager.Instance.GetReportList();
            List<string> offered = Analysis.GetOfferedReports(reports).Select(p => p.ReportName).ToList();

            Assert.False(SPAInternal.Globals.IsProVersion);
            Assert.Contains("Simple List", offered);
            Assert.Equal(reports.Count(p => !p.IsProFeature), offered.Count);
            Assert.True(reports.Count(p => p.IsProFeature) >= 2);
        }
    }
}
