using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;
using ProjectLibrary;
using ProjectLibrary.Mpp;
using ProjectViewer.ViewModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Mpp Viewer's project view on a small project file whose dates lie around today. The
    /// main window's view model loads a file only where nothing opens, since showing a project
    /// moves WPF collection views, which Mono lacks.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N") + ".xml");

        public ViewerTests()
        {
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "viewer", "project.xml"));
            foreach (int day in new[] { -3, -1, 0, 1 })
                text = text.Replace("{D" + day + "}", DateTime.Today.AddDays(day).ToString("yyyy-MM-dd"));
            File.WriteAllText(_file, text);
        }

        public void Dispose()
        {
            File.Delete(_file);
        }

        private ProjectViewModel Open()
        {
            return new ProjectViewModel(new MppHelper().LoadProjectFile(_file));
        }

        /// <summary>
        /// Top-level names, each followed by the children a filter kept, e.g. "Design(Draft plan) Build".
        /// </summary>
        private static string Names(IEnumerable<TaskViewModel> tasks)
        {
            return string.Join(" ", tasks.Select(t => t.Name + (t.ChildTasks.Count == 0 ? "" : "(" + Names(t.ChildTasks) + ")")));
        }

        [Fact]
        public void TaskFiltersAndSearchKeepMatchingTasksUnderTheirParents()
        {
            ProjectViewModel project = Open();
            Assert.Equal("Design(Draft plan Review plan) Build", Names(project.Tasks.Tasks));

            var expected = new Dictionary<string, string>
            {
                { "Completed", "Design(Draft plan)" },
                { "In Complete", "Design(Review plan) Build" },
                { "To Complete Today", "Design(Review plan)" },
                { "To Complete Tomorrow", "Build" },
                { "All", "Design(Draft plan Review plan) Build" },
            };
            foreach (var filter in expected)
            {
                project.FilterChangedCommand.Execute(filter.Key);
                Assert.Equal(filter.Value, Names(project.Tasks.Tasks));
            }

            project.SearchCommand.Execute("REVIEW");
            Assert.Equal("Design(Review plan)", Names(project.Tasks.Tasks));
            Assert.Equal("Bob, Alice", project.Tasks.Tasks[0].ChildTasks[0].ResourceNames);
            project.SearchCommand.Execute("Build");
            Assert.Equal("Build", Names(project.Tasks.Tasks));
        }

        [Fact]
        public void TaskDetailsResourcesAndGanttBarsComeFromTheFile()
        {
            ProjectViewModel project = Open();
            TaskViewModel review = project.Tasks.Tasks[0].ChildTasks[1];
            Assert.Equal(3, review.Id);
            Assert.Equal(1, review.ParentTaskId);
            Assert.Equal(50, review.PercentageComplete);
            Assert.Equal("2", review.PredecessorTaskIdsString);
            Assert.Equal("Bob, Alice", review.ResourceNames);
            Assert.Equal(TimeSpan.FromDays(1), review.Duration);
            Assert.Equal("Agreed with the client", project.Tasks.Tasks[0].ChildTasks[0].Notes);

            Assert.Equal(new[] { "Alice", "Bob" }, project.Resources.Resources.Select(r => r.Name));
            ResourceViewModel alice = project.Resources.Resources[0];
            Assert.Equal("alice@example.com", alice.Email);
            Assert.Equal("50/h", alice.StandardRate);
            Assert.Equal(new[] { "Draft plan", "Review plan", "Build" }, alice.Tasks.Select(t => t.Name));

            // 20 pixels a day from the project start; a bar spans the days it touches.
            List<TaskViewModel> gantt = project.GanttChart.Tasks;
            Assert.Equal(new[] { 0, 80 }, gantt.Select(t => t.Offset));
            Assert.Equal(new[] { 80, 20 }, gantt.Select(t => t.Length));
            Assert.Equal(60, gantt[0].ChildTasks[1].Offset);
            Assert.Equal(60, gantt[0].ChildTasks[0].Length);

            Assert.Equal("Viewer Sample", project.ProjectDetailsViewModel.Name);
            Assert.Equal("Ann Manager", project.ProjectDetailsViewModel.Manager);
            Assert.Equal("7D3C1A52-0F4B-4E8A-9B61-2C5D8E0F1A33", project.ProjectDetailsViewModel.UniqueId);
            Assert.Equal(14, project.ProjectDetailsViewModel.MppFileType);
        }

        [Fact]
        public void ExportWritesAWorkbookHoldingTheTasksAndResources()
        {
            ProjectViewModel project = Open();
            string workbook = Path.ChangeExtension(_file, ".xlsx");
            try
            {
                new ExcelDocumentHelper().ExportToExcel(workbook, Utility.GetDataSet(project.Project, true));

                var tasks = MiniExcel.Query(workbook, useHeaderRow: true, sheetName: "Tasks").Cast<IDictionary<string, object>>().ToList();
                Assert.Equal(new[] { "Design", "Draft plan", "Review plan", "Build" }, tasks.Select(r => (string)r["Name"]));
                Assert.Equal(100.0, Convert.ToDouble(tasks[1]["% Complete"]));
                Assert.Equal("2", Convert.ToString(tasks[2]["Predecessors"]));
                var resources = MiniExcel.Query(workbook, useHeaderRow: true, sheetName: "Resources").Cast<IDictionary<string, object>>();
                Assert.Equal(new[] { "Alice", "Bob" }, resources.Select(r => (string)r["Name"]));
            }
            finally
            {
                File.Delete(workbook);
            }
        }

        [Fact]
        public void AFileThatIsNotAProjectIsLoggedAndNothingOpens()
        {
            File.WriteAllText(_file, "not a project");
            string log = _file + ".log";
            ProjectLibrary.Mpp.Logging.LogManager.Instance.LogFilePath = log;
            try
            {
                Assert.Empty(new MainViewModel(_file).Workspaces);
                Assert.Contains("Error while loading", File.ReadAllText(log));
                Assert.Empty(new MainViewModel(_file + ".missing").Workspaces);
            }
            finally
            {
                File.Delete(log);
            }
        }
    }
}
