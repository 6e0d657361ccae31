using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Win32;
using PluginManager;
using Reports;
using Reports.ViewModel;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
    /// <summary>
    /// The reports of 012 as the program finds and runs them. Their settings files go to a fresh
    /// application data folder per test.
    /// </summary>
    public class ReportsTests : IDisposable
    {
        private readonly string appData = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
        private readonly string savedAppData = Globals.FullAppDataFolder;

        public ReportsTests()
        {
            Directory.CreateDirectory(appData);
            Globals.FullAppDataFolder = appData;
        }

        public void Dispose()
        {
            Globals.FullAppDataFolder = savedAppData;
            Directory.Delete(appData, true);
        }

        private static ExtractedTaskInformation Project(string name)
        {
            return ExtractedTaskInformation.FromProject(new ProjectFileSet() { FileName = name }, Globals.SALTaskProviderId);
        }

        private static BelrovelTaskBase Task(int id, string name, ConstraintType constraint)
        {
            return new BelrovelTaskBase()
            {
                ID = id.ToString(),
                UniqueID = "plan|" + (100 + id),
                Name = name,
                ConstraintType = constraint,
                Start = new DateTime(2026, 3, id),
                Finish = new DateTime(2026, 4, id),
                StatusDate = new DateTime(2026, 2, 27)
            };
        }

        [Fact]
        public void EveryReportIsFoundAsAPluginRunsOnScoresAndNamesItsRenderers()
        {
            var renderers = new Dictionary<string, string>
            {
                { "SimpleListReport", "50B01824 858012B2 6F7CCEF9 92E010F0 7E77349D 6C818566" },
                { "MatrixReport", "50B01824 6F7CCEF9 92E010F0 6C818566" },
                { "ComparisonReport", "50B01824 6F7CCEF9 92E010F0 6C818566" },
                { "Scorecard", "7E77349D" },
                { "OverallScorecard", "7E77349D" },
                { "ExcelAnalyzerReport", "19400320" },
                { "FourteenPointAssessmentReport", "53702BA8" },
                { "LongestPathReport", "B192AEDB" },
                { "ScheduleCompareReport", "29E61E3C" },
                { "CircularDependencyReport", "5FB99D90" },
                { "UNCEFACTValidationReport", "D52D2FF2" },
                { "ZENVANOReport", "7E77349D 63C8B8B9" },
                { "GASPReport", "D8B90455" },
                { "HardContraintsReport", "6C818566" },
            };

            List<ISPAReport> reports = new PluginLoader().GetPluginLists(new List<Type> { typeof(ISPAReport) }).OfType<ISPAReport>().ToList();

            Assert.Equal(renderers.Keys.OrderBy(p => p), reports.Select(p => p.GetType().Name).OrderBy(p => p));
            var project = Project("plan.xml");
            var tasks = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> { { project, new List<IBelrovelTask> { Task(1, "Design", ConstraintType.ASAP) } } };
            var scores = new Dictionary<ExtractedTaskInformation, List<Score>> { { project, new List<Score> { new Score() { CriteriaId = "c1", Matched = 1, Total = 1 } } } };
            foreach (ISPAReport report in reports)
            {
                string ids = string.Join(" ", report.SupportedRenderers.Select(p => p.Substring(1, 8)));
                Assert.True(renderers[report.GetType().Name] == ids, report.ReportName + ": " + ids);
                // Only the Hard Constraints report renders itself; the others hand the scores on.
                if (!report.BuiltInRenderer)
                {
                    Assert.True(report.RunReport(tasks, scores, null), report.ReportName);
                    Assert.False(report.HadError, report.ReportName);
                }
            }
            Assert.Equal(new[] { "Hard Constraints Report" }, reports.Where(p => p.BuiltInRenderer).Select(p => p.ReportName));
        }

        [Fact]
        public void HardConstraintsReportWritesItsWordDocumentThroughTheOfficeStandIn()
        {
            var report = new HardContraintsReport();
            Assert.False(report.RunReport(new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>(), null, null));

            // Word counts as installed when its class is registered, as the installer leaves it.
            bool registered = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Word.Application") != null;
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\Word.Application").Close();
            try
            {
                // Permit approval must start on 14 March; Snag list starts no earlier than a date.
                var tasks = ProjectFiles.Read(new Dictionary<string, ProjectInformation>(), "sal/SalSchedule.xml");

                Assert.True(report.RunReport(tasks, null, null), report.LastError);

                Assert.Single(report.FinalOutputs);
                Assert.True(report.FinalOutputs[0].HasOutputFile);
                // The document stays open in Word for the user; the stand-in saves it as text.
                var app = (Word._Application)typeof(HardContraintsReport).GetField("app", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
                object file = Path.Combine(appData, "hard-constraints.txt");
                object missing = Type.Missing;
                app.Documents.Cast<Word.Document>().Single().SaveAs(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                string text = File.ReadAllText((string)file);
                foreach (string line in new[]
                    {
                        "| Must Finish On (Date) | 0 |",
                        "| Must Start On (Date) | 1 <#table1> |",
                        "| Finish No Later Than (Date) | 0 |",
                        "| Permit approval | 4 | 4 | " + new DateTime(2024, 3, 14).ToShortDateString() + " |",
                    })
                {
                    Assert.Contains(line, text);
                }
                Assert.DoesNotContain("| Snag list |", text);
            }
            finally
            {
                if (!registered)
                {
                    Registry.LocalMachine.DeleteSubKey(@"SOFTWARE\Classes\Word.Application");
                }
            }
        }

        private static string Names(IEnumerable<Criteria> criteria)
        {
            return string.Join(" ", criteria.Select(p => p.Name));
        }

        [Fact]
        public void ZenvanoSettingsCommandsSaveTheReportsCriteriaAndTheReportReadsThemBack()
        {
            var report = new ZENVANOReport();
            Assert.Same(report.DefaultCriteria, report.GetReportCriteria("zen-1"));
            var a = new Criteria() { CriteriaId = "a", Name = "A" };
            var b = new Criteria() { CriteriaId = "b", Name = "B" };
            var c = new Criteria() { CriteriaId = "c", Name = "C" };
            var settings = new ZENVANOReportSettingsViewModel("zen-1");
            settings.AvailableCriteria = new List<Criteria> { a, b, c };
            settings.CheckedCriteria = new System.Collections.ObjectModel.ObservableCollection<Criteria> { b };
            settings.UseDefaultZENVANOCriteria = false;

            settings.AddCriteria.Execute(null);
            settings.AddAllCriteria.Execute(null);
            Assert.Equal("B A C", Names(settings.SelectedCriteriaItems));
            settings.MoveUp.Execute(a);
            settings.MoveDown.Execute(c);
            settings.RemoveCriteria.Execute(b);
            new ZENVANOReportSettingsStorage("zen-2").SaveSettings(new ZENVANOSettings() { ReportId = "zen-2", UseDefaultZENVANOCriteria = true });

            Assert.Equal("A C", Names(report.GetReportCriteria("zen-1")));
            Assert.Equal("A C", Names(new ZENVANOReportSettingsViewModel("zen-1").SelectedCriteriaItems));
            Assert.Same(report.DefaultCriteria, report.GetReportCriteria("zen-2"));
            settings.RemoveAllCriteria.Execute(null);
            Assert.Empty(report.GetReportCriteria("zen-1"));
        }

        [Fact]
        public void OverallScoreWizardGivesTheSetupThatTheScorecardReadsBackForItsReport()
        {
            var wizard = new OverallScoreViewModel();
            bool closed = false;
            wizard.RequestClose += (sender, e) => closed = true;
            Assert.Equal(new[] { "Compute Score", "Display Score", "Assign Weights" }, wizard.Pages.Select(p => p.DisplayName));
            Assert.True(wizard.Pages[0].IsCurrentPage);
            wizard.OverallScoreSetup.WeightByColor = true;
            wizard.OverallScoreSetup.GenerateDefaultGradeRanges();

            for (int i = 0; i < wizard.Pages.Count; i++)
            {
                Assert.False(closed);
                wizard.MoveNextCommand.Execute(null);
            }

            Assert.True(closed);
            Assert.True(wizard.IsOnLastPage && !wizard.Pages[0].IsCurrentPage);
            Assert.Same(wizard.OverallScoreSetup, wizard.CurrentPage.OverallScoreSetup);
            // Stored as OverallScorecard stores it: one setup per report id in one file.
            wizard.OverallScoreSetup.ReportId = "overall-1";
            using (var writer = new StreamWriter(Path.Combine(appData, "OverallScoreSettings.xml")))
            {
                new XmlSerializer(typeof(List<OverallScoreSetup>)).Serialize(writer, new List<OverallScoreSetup> { new OverallScoreSetup() { ReportId = "overall-2" }, wizard.OverallScoreSetup });
            }
            var read = (OverallScoreSetup)new OverallScorecard().GetInitialSettings("overall-1");
            Assert.True(read.WeightByColor);
            Assert.Equal("B+", read.GetLetterGrade(89.9));
            Assert.Null(new OverallScorecard().GetInitialSettings("overall-3"));

            var cancelled = new OverallScoreViewModel();
            cancelled.CancelCommand.Execute(null);
            Assert.Null(cancelled.OverallScoreSetup);
        }

        [Fact]
        public void AMovedGradeBandStaysBetweenItsNeighbours()
        {
            var setup = new OverallScoreSetup();
            Assert.Equal("", setup.GetLetterGrade(95));
            setup.GenerateDefaultGradeRanges();
            List<LetterGrade> grades = setup.GradeScale;

            var scale = new GradeScaleViewModel(grades);
            LetterGrade b = scale.Grades[4];
            scale.RecalulateRanges(b, 90);
            Assert.Equal(86, b.LowerValue);
            Assert.Equal(85.9, scale.Grades[5].UpperValue, 6);
            scale.RecalulateRanges(b, 70);
            Assert.Equal(81, b.LowerValue);
            Assert.Equal(80.9, scale.Grades[5].UpperValue, 6);
            // The setup's own scale is left as it was until the dialog's grades are taken back.
            Assert.Equal(83, grades[4].LowerValue);
            Assert.Equal(82.9, grades[5].UpperValue, 6);
        }
    }
}
