using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Renderers;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using Xunit;

namespace Tests
{
    public class RenderersTests : IDisposable
    {
        private readonly string outputDirectory;

        public RenderersTests()
        {
            // The renderers look Office up as an installer registers it; the stand-in is the
            // Office installed here. PowerPoint 2007 is the earliest the PowerPoint driver takes.
            foreach (string program in new[] { "Word", "Excel", "PowerPoint" })
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\" + program + ".Application").Close();
            }
            using (RegistryKey curVer = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\PowerPoint.Application\CurVer"))
            {
                curVer.SetValue(null, "PowerPoint.Application.12");
            }
            // Display names come from the task providers, which the plugin loader looks for in the
            // Plugins folder where its path logic points.
            var codeBase = typeof(PluginManager.PluginLoader).Assembly.CodeBase.Substring(8);
            Directory.CreateDirectory(codeBase.Substring(0, codeBase.LastIndexOf('/')).Replace('/', '\\') + @"\Plugins");
            outputDirectory = Path.Combine(Path.GetTempPath(), "renderers-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outputDirectory);
        }

        public void Dispose()
        {
            Directory.Delete(outputDirectory, true);
        }

        private static string Template(string reportFolder, string kind, string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", reportFolder, kind, file);
        }

        private static ExtractedTaskInformation Key(string name)
        {
            return new ExtractedTaskInformation()
            {
                ProjectSet = name,
                ProjectItem = new ProjectFileSet() { FileName = name + ".xml" },
                ProjectItemData = new ProjectItemData() { Name = name }
            };
        }

        private static Score NewScore(string criteriaId, int matched, int total, params string[] ids)
        {
            var score = new Score() { CriteriaId = criteriaId, Matched = matched, Total = total, Raw = matched, MatchedIds = ids.ToList(),
                MatchedTasks = ids.Select(p => new TaskInformation() { UniqueIdentifier = p, TaskId = p, TaskName = "Task " + p }).ToList() };
            score.computePercent();
            return score;
        }

        /// <summary>
        /// Two criteria: "Missing Logic" matches tasks 1, 2, 3 of 10 and "High Float" tasks 2, 3 of
        /// 10 in the first project; a comparison adds a second project with 4 and 1 matches.
        /// </summary>
        private static ReportOutput MakeReportOutput(string reportTypeId, bool twoProjects)
        {
            var keys = new List<ExtractedTaskInformation>() { Key("Alpha") };
            if (twoProjects)
            {
                keys.Add(Key("Beta"));
            }
            var output = new ReportOutput()
            {
                ReportTypeId = reportTypeId,
                ReportName = "Test",
                RunDate = DateTime.Now,
                IsJustificationEnabled = () => false,
                ProjectKeys = keys,
                ExtractedTasksByProject = keys.ToDictionary(p => p, p => new List<IBelrovelTask>())
            };
            var logic = new ReportOutputItem()
            {
                SortOrder = 1, RowNumber = 1, ColumnNumber = 1,
                Criteria = new Criteria() { Name = "Missing Logic", FilterId = "logic", ScoreType = ScoreType.MatchedCount },
                Score = new SerializableDictionary<ExtractedTaskInformation, Score>()
            };
            var slack = new ReportOutputItem()
            {
                SortOrder = 2, RowNumber = 2, ColumnNumber = 2,
                Criteria = new Criteria() { Name = "High Float", FilterId = "float", ScoreType = ScoreType.MatchedCount },
                Score = new SerializableDictionary<ExtractedTaskInformation, Score>()
            };
            logic.Score[keys[0]] = NewScore("logic", 3, 10, "1", "2", "3");
            slack.Score[keys[0]] = NewScore("float", 2, 10, "2", "3");
            if (twoProjects)
            {
                logic.Score[keys[1]] = NewScore("logic", 4, 8, "5", "6", "7", "8");
                slack.Score[keys[1]] = NewScore("float", 1, 8, "6");
            }
            foreach (var item in new[] { logic, slack })
            {
                foreach (var key in keys)
                {
                    item.FullScoresByProject[key] = new List<Score>() { item.Score[key] };
                }
                output.OutputItems.Add(item);
            }
            return output;
        }

        private string Render(IOutputRenderer renderer, string template, ReportOutput output)
        {
            Assert.True(renderer.Initialize(new Dictionary<string, string>() { { "TemplateFile", template }, { "OutputDirectory", outputDirectory }, { "CreateTaskSheets", "False" } }));
            bool rendered = renderer.RenderOutput(output, new FinalReportOutputInformation());
            Assert.True(rendered, renderer.LastError);
            string file = renderer.FinalOutputs.Last().OutputFileName;
            Assert.True(File.Exists(file), file);
            // A saved workbook writes each cell as "A1<TAB>value"; the addresses are dropped so
            // that every output reads as its values in order.
            return System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), @"(?m)^[A-Z]+[0-9]+\t", "");
        }

        public static IEnumerable<object[]> FileRenderers()
        {
            yield return new object[] { "Word", "Simple-List-Report-Template-Style-1.dot", "Matrix-Report-Template-Style-1.dot", "Comparison-Report-Template-Style-1.dot" };
            yield return new object[] { "Excel", "Excel-Simple-Report-Template.xls", "Excel-Matrix-Report-Template.xls", "Excel-Comparison-Report-Template.xls" };
            yield return new object[] { "PowerPoint", "Simple-List-Report-Template-Style-1.ppt", "Matrix-Report-Template-Style-1.ppt", "Comparison-Report-Template-Style-1.ppt" };
        }

        private static IOutputRenderer NewRenderer(string kind)
        {
            switch (kind)
            {
                case "Word": return new WordDriver();
                case "Excel": return new ExcelGraphicsDriver();
                default: return new PowerPointDriver();
            }
        }

        [Theory]
        [MemberData(nameof(FileRenderers))]
        public void FileRenderersWriteEachReportTypeFromItsTemplate(string kind, string simple, string matrix, string comparison)
        {
            // Simple list: one row per criterion with its count and its score.
            string text = Render(NewRenderer(kind), Template("Simple List", kind, simple), MakeReportOutput(ReportTypeIds.SimpleListId, false));
            Assert.Matches(@"Missing Logic\W+3\W+Off\W+3", text);
            Assert.Matches(@"High Float\W+2\W+Off\W+2", text);

            // Matrix: each cell counts the tasks both criteria match (1,2,3 and 2,3 share 2 and 3).
            text = Render(NewRenderer(kind), Template("Matrix", kind, matrix), MakeReportOutput(ReportTypeIds.MatrixId, false));
            Assert.Matches(@"Missing Logic\W+3\W+2", text);
            Assert.Matches(@"High Float\W+2\W+2", text);

            // Comparison: one column per project with the raw score of each criterion.
            text = Render(NewRenderer(kind), Template("Comparison", kind, comparison), MakeReportOutput(ReportTypeIds.ComparisonId, true));
            Assert.Matches(@"Missing Logic\W+3\.0\W+4\.0", text);
            Assert.Matches(@"High Float\W+2\.0\W+1\.0", text);
        }

        [Fact]
        public void RenderersGivenAMissingTemplateFailWithLastError()
        {
            string missing = Path.Combine(outputDirectory, "none", "missing.tpl");
            foreach (IOutputRenderer renderer in new IOutputRenderer[] { new WordDriver(), new ExcelGraphicsDriver(), new PowerPointDriver() })
            {
                renderer.Initialize(new Dictionary<string, string>() { { "TemplateFile", missing }, { "OutputDirectory", outputDirectory } });
                Assert.False(renderer.RenderOutput(MakeReportOutput(ReportTypeIds.SimpleListId, false), new FinalReportOutputInformation()));
                Assert.Contains("Unable to locate template file", renderer.LastError);
            }
        }

        [Fact]
        public void ZenvanoBestPracticeSheetsCountTheTasks()
        {
            // A summary, an open milestone, a finished detail task and an open one, whose start
            // is tied only by a finish-to-finish link and whose finish drives the milestone.
            var tasks = new List<IBelrovelTask>()
            {
                new BelrovelTaskBase() { UniqueID = "1", ID = "1", Name = "Summary", Summary = true, Active = true },
                new BelrovelTaskBase() { UniqueID = "2", ID = "2", Name = "Milestone", Milestone = true, Active = true, Predecessors = "4" },
                new BelrovelTaskBase() { UniqueID = "3", ID = "3", Name = "Done", PercentComplete = 100, Duration = 4800, Active = true, Successors = "4FF" },
                new BelrovelTaskBase() { UniqueID = "4", ID = "4", Name = "Open", Duration = 2400, Active = true, Predecessors = "3FF", Successors = "2" }
            };
            ReportOutput output = MakeReportOutput(ReportTypeIds.SimpleListId, false);
            output.ExtractedTasksByProject[output.ProjectKeys[0]] = tasks;
            var renderer = new ZENVANOExcelOutput();
            renderer.Initialize(new Dictionary<string, string>() { { "OutputDirectory", outputDirectory }, { "CreateTaskSheets", "False" } });

            Assert.True(renderer.RenderOutput(output, new FinalReportOutputInformation()), renderer.LastError);

            var sheet = OpenSheet(renderer, "Activity Counts");
            Func<int, int, string> cell = (r, c) => Cell(sheet, r, c);
            // Row 7 holds the headers; Detail, Milestone, Summary, Summary & Milestone, All.
            Assert.Equal(new[] { "Total Count", "2", "1", "1", "0", "4" }, Enumerable.Range(2, 6).Select(c => cell(8, c)));
            Assert.Equal(new[] { "Remaining", "1", "1", "1", "0", "3" }, Enumerable.Range(2, 6).Select(c => cell(9, c)));
            Assert.Equal(0.75.ToString("p2"), cell(10, 7));

            // Of the three dangling open tasks, the open detail task has no start link and the
            // milestone no finish link; the summary has neither.
            sheet = OpenSheet(renderer, "Dangling Activities");
            Assert.Equal(new[] { "2", "2" }, new[] { cell(11, 3), cell(12, 3) });

            // Remaining detail durations are split at 44 and 66 days: the open task lasts 5.
            sheet = OpenSheet(renderer, "Durations");
            Assert.Equal(new[] { "66", "1", "0" }, Enumerable.Range(11, 3).Select(r => cell(r, 12)));

            // With no open detail task the report is still made, its average duration N/A.
            output.ExtractedTasksByProject[output.ProjectKeys[0]] = tasks.Take(3).ToList();
            Assert.True(renderer.RenderOutput(output, new FinalReportOutputInformation()), renderer.LastError);
            sheet = OpenSheet(renderer, "Durations");
            Assert.Equal(new[] { "0", "N/A" }, new[] { cell(11, 3), cell(14, 7) });
        }

        private static Microsoft.Office.Interop.Excel.Worksheet OpenSheet(IOutputRenderer renderer, string sheetName)
        {
            // These renderers leave their workbook open in Excel for the user.
            var app = (Microsoft.Office.Interop.Excel._Application)renderer.GetType()
                .GetField("app", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(renderer);
            return (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveWorkbook.Sheets[sheetName];
        }

        private static string Cell(Microsoft.Office.Interop.Excel.Worksheet sheet, int row, int column)
        {
            return Convert.ToString(((Microsoft.Office.Interop.Excel.Range)sheet.Cells[row, column]).Value2);
        }

        [Fact]
        public void ExcelAnalyzerListsEachCriterionWithItsTaskCount()
        {
            var renderer = new ExcelAnalyzerRenderer();
            renderer.Initialize(renderer.GetDefaultSettings(ReportTypeIds.SimpleListId));
            ReportOutput output = MakeReportOutput(ReportTypeIds.SimpleListId, false);
            // Green 40%-60%, with a yellow band 5 wide on each side.
            Criteria band = output.OutputItems[0].Criteria;
            band.Grading = GradingType.PercentRange;
            band.LeftValue = 50;
            band.MiddleValue = 10;
            band.EndValue = 5;
            band.ScoreColorCount = 3;
            Assert.True(renderer.RenderOutput(output, new FinalReportOutputInformation()), renderer.LastError);

            var sheet = OpenSheet(renderer, "Main");
            var headers = Enumerable.Range(1, 8).Select(c => Cell(sheet, 1, c)).ToList();
            int count = headers.IndexOf("# of Tasks") + 1;
            Assert.Equal(new[] { "Missing Logic", "3" }, new[] { Cell(sheet, 2, 2), Cell(sheet, 2, count) });
            Assert.Equal(new[] { "High Float", "2" }, new[] { Cell(sheet, 3, 2), Cell(sheet, 3, count) });
            Assert.Equal(new[] { "40%-60%", "35%-40%,60%-65%", "0%-35%,65%-100%" }, Enumerable.Range(count + 1, 3).Select(c => Cell(sheet, 2, c)));
        }

        [Fact]
        public void ScheduleComparisonOfTwoProjectFilesRunsOnTheViewModelTheRendererBuilds()
        {
            var tasks = ProjectFiles.Read(new Dictionary<string, ProjectInformation>(), "sal/SalSchedule.xml", "tools/steel.xml");
            List<ExtractedTaskInformation> keys = tasks.Keys.ToList();
            var viewModel = new Renderers.ViewModel.ScheduleCompareViewModel(keys[0], tasks[keys[0]], keys[1], tasks[keys[1]], "help");

            typeof(Renderers.ViewModel.ScheduleCompareViewModel).GetMethod("workerDoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewModel, new object[] { null, null });

            var tool = (SPA.Tools.filecompare.ScheduleCompareTool)typeof(Renderers.ViewModel.ScheduleCompareViewModel).GetField("tool", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewModel);
            Assert.Equal(new object[] { "7", "8", "9", "10", "11" }, tool.RemovedTasks.Keys);
        }

        [Fact]
        public void PlainTextValidationListsTheSchemaErrorsOfTheProjectFile()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "renderers", "schedule-invalid.xml");
            var viewModel = new Renderers.ViewModel.UNCEFACTValidationViewModel(file);
            var done = new System.Threading.ManualResetEvent(false);
            viewModel.PropertyChanged += (s, e) => { if (e.PropertyName == "Text" && !viewModel.IsValidating) done.Set(); };

            viewModel.BeginValidation();

            Assert.True(done.WaitOne(10000));
            // Only the second activity's duration breaks the schema.
            string[] lines = viewModel.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("Error line 9", lines[1]);
            Assert.Contains("ten", lines[1]);
        }
    }
}
