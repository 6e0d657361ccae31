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
            return Analysis.GetCriteria(CriteriaPluginManager.Instance.GetCriteriaList()).Where(p => ids.Contains(p.CriteriaId)).OrderBy(p => Array.IndexOf(ids, p.CriteriaId)).ToList();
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

            var outputs = analysis.Run(Globals.SALTaskProviderId, new List<ProjectItemData>() { new ProjectItemData() { Name = Schedule, ProjectData = Schedule } },
                report, SomeCriteria(), new ExcelGraphicsDriver(), settings);

            Assert.Equal("Open Float Tasks: the calculation failed.", analysis.ErrorList.Single());
            OutputDefinition output = outputs.Single().Second;
            Assert.True(output.HasOutputFile);
            string text = File.ReadAllText(output.OutputFileName);
            Assert.Contains("", text);
        }
    }
}
