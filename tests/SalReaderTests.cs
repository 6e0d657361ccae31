using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// mpxj.Reader on the project files in data/sal, with the MPXJ connector registered as the
    /// task provider registers it.
    /// </summary>
    public class SalReaderTests
    {
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sal");

        static SalReaderTests()
        {
            // The provider's factory registers the connector once, before its first read.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SPASALCommon.SALFactory).TypeHandle);
        }

        private static sal.Project Read(string fileName)
        {
            return new mpxj.Reader().Read(Path.Combine(DataFolder, fileName));
        }

        private static sal.Task Find(sal.Project project, string name)
        {
            sal.TaskIterator iterator = new sal.TaskIterator(project);
            while (iterator.HasNext)
            {
                sal.Task task = iterator.Next();
                if (task.Name.Value == name)
                {
                    return task;
                }
            }
            return null;
        }

        private static sal.Relation Link(sal.Task task, string predecessor)
        {
            return task.Predecessors.Value.Cast<sal.Relation>().Single(r => r.Task.Value.Name.Value == predecessor);
        }

        [Fact]
        public void Read_BuildsTheScheduleFieldByField()
        {
            sal.Project project = Read("SalSchedule.xml");

            Assert.IsType<mpxj.MPXJTypeMap>(project.TypeMap.Value);
            Assert.Equal("SalSchedule", project.Header.FileName.Name.Value);
            Assert.Equal(new DateTime(2024, 3, 4, 8, 0, 0), project.Header.StartDate.Value);
            Assert.Equal(new DateTime(2024, 3, 15, 17, 0, 0), project.Header.StatusDate.Value);
            Assert.Equal(8, project.Header.HoursPerDay.Value);
            Assert.Equal(19, project.Header.Duration.Value.Value, 6);
            Assert.Equal(18, project.Header.BaselineDuration.Value.Value, 6);
            Assert.Equal("Office Fit-Out", project.Header.ProjectSummaryTask.Name.Value);

            // The tree: three top-level tasks, the summary holding its children one level down.
            Assert.Equal(new[] { "Design", "Build", "Snag list" }, project.Tasks.Cast<sal.Task>().Select(t => t.Name.Value));
            sal.Task design = Find(project, "Design");
            Assert.True(design.IsSummary.Value);
            Assert.Equal(new[] { "Site survey", "Layout drawings", "Permit approval" }, design.ChildTasks.Cast<sal.Task>().Select(t => t.Name.Value));
            Assert.Same(design, Find(project, "Site survey").Parent.Value);
            Assert.Equal(2, Find(project, "Site survey").OutlineLevel.Value - design.OutlineLevel.Value + 1);

            // Each link type with its lag, and the successor side.
            sal.Relation fs = Link(Find(project, "Permit approval"), "Layout drawings");
            Assert.IsType<sal.relationtype.FinishToStart>(fs.Type.Value);
            Assert.IsType<sal.Day>(fs.Lag.Value);
            Assert.Equal(1, fs.Lag.Value.Value, 6);
            sal.Relation ss = Link(Find(project, "Demolition"), "Permit approval");
            Assert.IsType<sal.relationtype.StartToStart>(ss.Type.Value);
            Assert.Equal(2, ss.Lag.Value.Value, 6);
            sal.Relation ff = Link(Find(project, "Electrical works"), "Demolition");
            Assert.IsType<sal.relationtype.FinishToFinish>(ff.Type.Value);
            Assert.Equal(1, ff.Lag.Value.Value, 6);
            sal.Relation sf = Link(Find(project, "Furnishing"), "Partition walls");
            Assert.IsType<sal.relationtype.StartToFinish>(sf.Type.Value);
            Assert.IsType<sal.Hour>(sf.Lag.Value);
            Assert.Equal(4, sf.Lag.Value.Value, 6);
            Assert.Contains(Find(project, "Layout drawings").Successors.Value.Cast<sal.Relation>(), r => r.Task.Value.Name.Value == "Permit approval");

            // A hard constraint with its date, a soft one, a milestone and a task with high float.
            sal.Task permit = Find(project, "Permit approval");
            sal.constraint.MustStartOn mustStart = Assert.IsType<sal.constraint.MustStartOn>(permit.Constraint.Value);
            Assert.Equal(new DateTime(2024, 3, 14, 8, 0, 0), mustStart.ConstraintDate.Value);
            Assert.IsType<sal.fixedcostaccrual.Start>(permit.FixedCostAccrual.Value);
            sal.Task snags = Find(project, "Snag list");
            Assert.IsType<sal.constraint.StartNoEarlierThan>(snags.Constraint.Value);
            Assert.Equal(15, snags.TotalSlack.Value.Value, 6);
            sal.Task handover = Find(project, "Handover");
            Assert.True(handover.IsMilestone.Value);
            Assert.Null(handover.Duration);

            // Progress, baselines and custom fields.
            sal.Task layout = Find(project, "Layout drawings");
            Assert.Equal(5, layout.Duration.Value.Value, 6);
            Assert.Equal(100, layout.PercentComplete.Value);
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), layout.ActualStartDate.Value);
            Assert.Equal(new DateTime(2024, 3, 11, 17, 0, 0), layout.BaselineFinishDate.Value);
            Assert.Equal(4, layout.BaselineDuration.Value.Value, 6);
            Assert.Equal(1920, layout.BaselineCost.Value, 6);
            Assert.Equal(3, layout.Baseline1Duration.Value.Value, 6);
            Assert.Equal("Design", layout.Text1.Value);
            Assert.Equal(4.5, layout.Number1.Value, 6);
            Assert.True(layout.Flag1.Value);
            Assert.Equal("Site Hours", Find(project, "Partition walls").Calendar.Value.Name.Value);

            // Resources with their rates, assignments and the overtime they carry.
            sal.Resource alice = project.Resources.Cast<sal.Resource>().Single(r => r.Name.Value == "Alice Ng");
            Assert.Equal(60, alice.StandardRate.Rate.Amount, 6);
            Assert.IsType<sal.Hour>(alice.StandardRate.Rate.Units);
            Assert.Equal(90, alice.OvertimeRate.Rate.Amount, 6);
            Assert.Equal("Architect", alice.Text1.Value);
            Assert.Equal("Standard", alice.BaseCalendar.Value.Name.Value);
            sal.Resource bob = project.Resources.Cast<sal.Resource>().Single(r => r.Name.Value == "Bob Ortiz");
            Assert.Equal(360, bob.StandardRate.Rate.Amount, 6);
            Assert.IsType<sal.Day>(bob.StandardRate.Rate.Units);
            Assert.Equal(360, bob.CostRateTables[0].Rates[0].StandardRate.Rate.Amount, 6);
            Assert.Equal(8, project.Assignments.Count);
            Assert.Equal(new[] { "Alice Ng" }, layout.Assignments.Value.Cast<sal.Assignment>().Select(a => a.Resource.Value.Name.Value));
            Assert.Equal(4, layout.OvertimeWork.Value.Value, 6);
            Assert.Null(layout.Overallocated);
            Assert.True(Find(project, "Partition walls").Overallocated.Value);
            Assert.IsType<sal.workcontour.BackLoaded>(Find(project, "Electrical works").Assignments.Value.Cast<sal.Assignment>().Single().WorkContour.Value);
        }

        [Fact]
        public void Read_InsertedProjects_ReadFromBesideTheMasterOrMarkedUnread()
        {
            sal.Project master = Read("SalMaster.xml");

            sal.Task inserted = master.Tasks.Cast<sal.Task>().Single(t => t.Name.Value == "Office Fit-Out");
            Assert.True(inserted.IsSubProject.Value);
            Assert.Equal("SalSchedule.xml", inserted.SubProjectPath.Value.Length > 0 ? Path.GetFileName(inserted.SubProjectPath.Value) : null);
            Assert.Equal(new[] { "Design", "Build", "Snag list" }, inserted.ChildTasks.Cast<sal.Task>().Select(t => t.Name.Value));
            // The inserted file's unique IDs are shifted by its offset, and its links still join its own tasks.
            sal.Task permit = Find(master, "Permit approval");
            Assert.Equal(8388608 + 4, permit.UniqueID.Value);
            Assert.Equal("Layout drawings", Link(permit, "Layout drawings").Task.Value.Name.Value);
            Assert.Single(master.SubProjectManifest.Entries);

            sal.Task missing = master.Tasks.Cast<sal.Task>().Single(t => t.Name.Value == "Warehouse");
            Assert.Equal("Warehouse.xml", missing.SubProjectReadError.Value);
            Assert.True(missing.IsSubProject.Value);
        }

        [Fact]
        public void Read_MissingFile_Throws()
        {
            Exception error = Assert.ThrowsAny<Exception>(() => Read("NoSuchSchedule.xml"));
            Assert.Contains("does not exist", error.Message);
        }
    }
}
