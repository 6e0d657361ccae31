using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPASALCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SAL task provider on the project file in data/sal.
    /// </summary>
    public class SalProviderTests
    {
        private static readonly string Schedule = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sal", "SalSchedule.xml");

        private static ProjectSetPackage SetOf(string fileName)
        {
            return new ProjectSetPackage() { ProjectSetName = "set", ProjectItems = new List<ProjectFileSet>() { new ProjectFileSet() { FileName = fileName } } };
        }

        [Fact]
        public void ConvertTasks_GivesTheFileTasksWithDatesDurationsLinksBaselinesAndFields()
        {
            var provider = new SALTaskProvider();
            var tasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
            var projectInfo = new Dictionary<string, ProjectInformation>();
            var externals = new Dictionary<ExtractedTaskInformation, List<string>>();
            var updates = new List<TaskExtractionArgs>();
            provider.ExtractionUpdate += (sender, e) => updates.Add(e);

            Assert.True(provider.ConvertTasks(tasksByProject, projectInfo, SetOf(Schedule), externals));

            ExtractedTaskInformation key = tasksByProject.Keys.Single();
            Assert.Equal(provider.Id, key.TaskProviderId);
            ProjectInformation info = projectInfo[Schedule];
            Assert.Same(info, key.ProjectInformation);
            Assert.Same(provider, info.TaskProvider);
            Assert.Equal(8, info.DayDuration);
            Assert.Equal(new DateTime(2024, 3, 15, 17, 0, 0), info.StatusDate);
            Assert.Empty(externals[key]);
            Assert.True(updates.Last().LastTask);

            Dictionary<string, IBelrovelTask> tasks = tasksByProject[key].ToDictionary(t => t.Name);
            Assert.Equal(11, tasks.Count);
            Assert.True(tasks["Design"].Summary);
            Assert.Equal(new[] { "Site survey", "Layout drawings", "Permit approval" }, tasks["Design"].OutlineChildren.Select(t => t.Name));
            Assert.True(tasks["Handover"].Milestone);

            IBelrovelTask layout = tasks["Layout drawings"];
            Assert.Equal(5 * 480, layout.Duration);
            Assert.Equal(100, layout.PercentComplete);
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), layout.ActualStart);
            Assert.Equal(new DateTime(2024, 3, 11, 17, 0, 0), layout.BaselineFinish);
            Assert.Equal(4 * 480, layout.BaselineDuration);
            Assert.Equal("Design", layout.Text1);
            Assert.Equal(4.5, layout.Number1);
            Assert.True(layout.Flag1);
            Assert.Equal("Alice Ng", layout.ResourceNames);
            Assert.Equal(new DateTime(2024, 3, 15, 17, 0, 0), layout.StatusDate);

            IBelrovelTask permit = tasks["Permit approval"];
            Assert.Equal("3FS+1 days", permit.Predecessors);
            Assert.Equal(ConstraintType.MustStartOn, permit.ConstraintType);
            Assert.Equal(new DateTime(2024, 3, 14, 8, 0, 0), permit.ConstraintDate);
            Assert.Equal(15 * 480, tasks["Snag list"].TotalSlack);
            Assert.Equal("8SF+4 hrs", tasks["Furnishing"].Predecessors);

            // The link strings read back through the analyser's own link helper.
            var links = new TaskDependencyHelper(tasksByProject[key], info.DayDuration);
            Assert.Contains(tasks["Demolition"].UniqueID, links.Successors[permit.UniqueID]);
            Assert.Equal(TaskRelationship.StartToStart, links.getTaskRelationship(permit.UniqueID, tasks["Demolition"].UniqueID));
            Assert.Equal(2 * 480, links.LinkLagTable[permit.UniqueID + "/" + tasks["Demolition"].UniqueID]);
            Assert.Equal(TaskRelationship.FinishToFinish, links.getTaskRelationship(tasks["Demolition"].UniqueID, tasks["Electrical works"].UniqueID));
            Assert.Equal(240, links.LinkLagTable[tasks["Partition walls"].UniqueID + "/" + tasks["Furnishing"].UniqueID]);
        }

        [Fact]
        public void GetFieldValue_ReadsTheMappedCustomField()
        {
            var provider = new SALTaskProvider();
            var tasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
            provider.ConvertTasks(tasksByProject, new Dictionary<string, ProjectInformation>(), SetOf(Schedule), new Dictionary<ExtractedTaskInformation, List<string>>());
            IBelrovelTask layout = tasksByProject.Values.Single().Single(t => t.Name == "Layout drawings");

            CriteriaFieldDefinition number1 = provider.GetCustomFields().Single(f => f.FieldType == CriteriaFieldType.NUMBER1);
            Assert.Equal(4.5, provider.GetFieldValue(number1, layout));
            Assert.Equal(4.5, provider.GetFieldValue(new CriteriaFieldDefinition(CriteriaFieldType.NUMBER1, CriteriaInputType.Field, default(CriteriaFieldDesignation), "NUMBER1"), layout));
            Assert.Null(provider.GetFieldValue(new CriteriaFieldDefinition() { Name = "NoSuchField" }, layout));
        }

        [Fact]
        public void Filters_AnUnknownFilterOrNoActiveProjectGivesNoTasks()
        {
            var provider = new SALTaskProvider();
            var item = new ProjectItemData() { Name = Schedule, ProjectData = Schedule };
            var ids = new List<string>();

            Assert.Equal(-1, provider.CountByFilter("Critical", ids));
            Assert.True(provider.SetActiveProject(item));
            Assert.Null(provider.RunFilter(item, "Critical"));
            Assert.Equal(-1, provider.CountByFilter("Critical", ids));
            Assert.Contains("Critical", provider.LastError);
        }

        [Fact]
        public void ConvertTasks_UnreadableFile_IsFalseWithTheError()
        {
            var provider = new SALTaskProvider();
            var tasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
            string missing = Path.Combine(Path.GetTempPath(), "NoSuchSchedule.xml");

            Assert.False(provider.ConvertTasks(tasksByProject, new Dictionary<string, ProjectInformation>(), SetOf(missing), new Dictionary<ExtractedTaskInformation, List<string>>()));
            Assert.True(provider.HadError);
            Assert.Contains("NoSuchSchedule.xml", provider.LastError);
            Assert.Empty(tasksByProject);
            Assert.Null(provider.GetProjectInformation(new ProjectItemData() { Name = missing }));
        }
    }
}
