using System;
using System.Collections.Generic;
using MIVEVAN;
using SPACommon;
using SPACommon.Objects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The MPM checks of MIVEVAN read their fields through the task provider.
    /// </summary>
    public class MivevanCriteriaTests
    {
        [Fact]
        public void MpmChecksReadTheMappedFieldsOfActiveTasks()
        {
            var provider = new FieldProvider(new Dictionary<CriteriaFieldType, string>
            {
                { CriteriaFieldType.Outline3, "OutlineCode3" },
                { CriteriaFieldType.Flag17, "Flag17" },
                { CriteriaFieldType.Flag18, "Flag18" },
                { CriteriaFieldType.CostAccountManager, "Text2" },
            });
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", OutlineCode3 = "50/50", BaselineDuration = 30 * CriteriaTests.Day, Text5 = "NA", Number1 = 40 },
                new BelrovelTaskBase { UniqueID = "2", OutlineCode3 = "50/50", BaselineDuration = 10 * CriteriaTests.Day, Text2 = "Smith", Text5 = "n/a", BaselineWork = 480 },
                new BelrovelTaskBase { UniqueID = "3", OutlineCode3 = "0/100", BaselineDuration = 30 * CriteriaTests.Day, Text2 = "Jones" },
                new BelrovelTaskBase { UniqueID = "4", OutlineCode3 = "50/50", BaselineDuration = 30 * CriteriaTests.Day, Active = false },
            };

            var evMethod = new EVMethod5();
            Assert.True(evMethod.PerformCalculation(tasks, CriteriaTests.Info(provider)), evMethod.LastError());
            Assert.Equal(1, evMethod.GetMatched());
            Assert.Equal(3, evMethod.GetTotal());
            Assert.Equal(new[] { "1" }, evMethod.GetMarkedTasks());

            var cam = new CostAccountManager();
            Assert.True(cam.PerformCalculation(tasks, CriteriaTests.Info(provider)), cam.LastError());
            Assert.Equal(new[] { "1" }, cam.GetMarkedTasks());

            // Without an MPM WBS element, a task that carries milestone weight is the one marked.
            var weighted = new WBSElement4();
            var weightProvider = new FieldProvider(new Dictionary<CriteriaFieldType, string>
            {
                { CriteriaFieldType.Outline3, "OutlineCode3" },
                { CriteriaFieldType.WBSElement, "Text5" },
                { CriteriaFieldType.WtPct, "Number1" },
            });
            Assert.True(weighted.PerformCalculation(tasks, CriteriaTests.Info(weightProvider)), weighted.LastError());
            Assert.Equal(new[] { "1" }, weighted.GetMarkedTasks());

            // A field the provider cannot read stops the check with the task named.
            var wbs = new WBSElement3();
            Assert.False(wbs.PerformCalculation(tasks, CriteriaTests.Info(provider)));
            Assert.Contains("Task name: ", wbs.LastError());
        }

        [Fact]
        public void MpmCheckReadsTheFieldsItsInputsNameFromAProjectFile()
        {
            ProjectInformation info;
            List<IBelrovelTask> tasks = ProjectFiles.Read("sal/SalEarnedValue.xml", out info);

            var elementType = new ElementType();
            Assert.True(elementType.PerformCalculation(tasks, info), elementType.LastError());
            Assert.Equal(new[] { "1" }, elementType.GetMarkedTasks());
            Assert.Equal(2, elementType.GetTotal());

            // MPM Milestone Flag is Flag18, its default in AdditionalVerification; no default ties
            // the milestone weight to a field, so the check stops there.
            var weight = new MilestoneWeight();
            Assert.False(weight.PerformCalculation(tasks, info));
            Assert.StartsWith("Error obtaining value from Milestone weight field", weight.LastError());
        }

        /// <summary>
        /// A task provider that reads the task property mapped to each field type; other fields
        /// give null, as a provider does for a field it cannot read.
        /// </summary>
        private class FieldProvider : ITaskProvider
        {
            private readonly Dictionary<CriteriaFieldType, string> fields;

            public FieldProvider(Dictionary<CriteriaFieldType, string> fields)
            {
                this.fields = fields;
            }

            public object GetFieldValue(CriteriaFieldDefinition fieldDefinition, IBelrovelTask task)
            {
                string name;
                return fields.TryGetValue(fieldDefinition.FieldType, out name) ? typeof(IBelrovelTask).GetProperty(name).GetValue(task, null) : null;
            }

            public string Id { get { return "test"; } }
            public string ProviderName { get { return "test"; } }
            public string LastError { get { return ""; } }
            public bool HadError { get { return false; } }
            public EventHandler<TaskExtractionArgs> ExtractionUpdate { get; set; }
            public void ClearAllListeners() { }
            public bool IsProFeature { get { return false; } }
            public List<ErrorTask> ErrorTasks { get { return new List<ErrorTask>(); } }
            public bool ConvertTasks(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksByProject, Dictionary<string, ProjectInformation> projectInfo, ProjectSetPackage projectSet, Dictionary<ExtractedTaskInformation, List<string>> externalTaskUIDsByProject) { throw new NotSupportedException(); }
            public ProjectInformation GetProjectInformation(ProjectItemData projectItem) { throw new NotSupportedException(); }
            public bool SelectProjects(ref List<ProjectItemData> projects) { throw new NotSupportedException(); }
            public bool PerformFilterOnTasks(List<string> tasks, bool highlightTasks, string justificationField) { throw new NotSupportedException(); }
            public bool SetActiveProject(ProjectItemData projectItem) { throw new NotSupportedException(); }
            public List<IBelrovelTask> RunFilter(ProjectItemData projectItem, string filterName) { throw new NotSupportedException(); }
            public List<string> GetFilterList(ProjectItemData projectItem) { throw new NotSupportedException(); }
            public int CountByFilter(string filterName, List<string> filteredIds) { throw new NotSupportedException(); }
            public bool IsConfigured(Dictionary<string, string> settings) { return true; }
            public IBelrovelTask GetSelectedTask() { throw new NotSupportedException(); }
            public bool HasCustomSettings { get { return false; } }
            public bool Deprecated { get { return false; } }
            public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings) { throw new NotSupportedException(); }
            public string RenderItemName(ProjectItemData projectItemData) { throw new NotSupportedException(); }
            public string RenderItemShortName(ProjectItemData projectItemData) { throw new NotSupportedException(); }
            public bool HasDefaultSettings { get { return false; } }
            public Dictionary<string, string> GetDefaultSettings() { throw new NotSupportedException(); }
            public List<CriteriaFieldDefinition> GetCustomFields() { throw new NotSupportedException(); }
            public bool CanRunFilter { get { return false; } }
            public bool Initialize(Dictionary<string, string> settings) { return true; }
            public string ImageFilename { get { return ""; } }
        }
    }
}
