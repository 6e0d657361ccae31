using System;
using System.Collections.Generic;
using SPACommon;
using SPACriteria;
using SPACriteria.ZENVANO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The criteria of SPACriteria, one family of checks per test, on tasks as a task provider
    /// fills them: durations and slack in minutes, a working day of 8 hours.
    /// </summary>
    public class CriteriaTests
    {
        internal const double Day = 8 * 60;

        internal static readonly DateTime StatusDate = new DateTime(2020, 6, 1);

        internal static ProjectInformation Info(ITaskProvider provider = null)
        {
            return new ProjectInformation { DayDuration = 8, StatusDate = StatusDate, TaskProvider = provider };
        }

        internal static void AssertRun(ISPACriteria criteria, List<IBelrovelTask> tasks, int matched, int total, params string[] marked)
        {
            Assert.True(criteria.PerformCalculation(tasks, Info()), criteria.LastError());
            Assert.Equal(matched, criteria.GetMatched());
            Assert.Equal(total, criteria.GetTotal());
            Assert.Equal(marked, criteria.GetMarkedTasks());
        }

        [Fact]
        public void LogicChecksFindMissingAndNonFinishToStartLinks()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", Duration = 2 * Day, Successors = "2" },
                new BelrovelTaskBase { UniqueID = "2", Duration = 2 * Day, Predecessors = "1SS+1d" },
                new BelrovelTaskBase { UniqueID = "3", Duration = 2 * Day, Predecessors = "2", Successors = "4" },
                new BelrovelTaskBase { UniqueID = "4", Summary = true },
                new BelrovelTaskBase { UniqueID = "5", Duration = 2 * Day, Active = false },
            };

            AssertRun(new MissingPredecessors(), tasks, 1, 3, "1");
            AssertRun(new MissingSuccessors(), tasks, 1, 3, "2");
            AssertRun(new NoFinishToStartPred(), tasks, 1, 3, "2");

            // An open milestone tied by a start-to-start link is no effort task: it is neither
            // matched nor counted. MissingLogic14 scores the share of active tasks missing a
            // predecessor or a successor: 1, 2 and 6 of five.
            tasks.Add(new BelrovelTaskBase { UniqueID = "6", Milestone = true, Predecessors = "1SS" });
            AssertRun(new NoFinishToStartPred(), tasks, 1, 3, "2");
            var missingLogic = new MissingLogic14();
            Assert.True(missingLogic.PerformCalculation(tasks, Info()));
            Assert.Equal(new[] { "1", "2", "6" }, missingLogic.GetMarkedTasks());
            Assert.Equal(60f, missingLogic.GetScore());
        }

        [Fact]
        public void DateChecksCompareActualsWithEachOtherAndTheStatusDate()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", Duration = 2 * Day, ActualStart = new DateTime(2020, 5, 4), ActualFinish = new DateTime(2020, 5, 1) },
                new BelrovelTaskBase { UniqueID = "2", Duration = 2 * Day, ActualStart = new DateTime(2020, 7, 1) },
                new BelrovelTaskBase { UniqueID = "3", Duration = 2 * Day, ActualStart = new DateTime(2020, 5, 4), ActualFinish = new DateTime(2020, 5, 6) },
                new BelrovelTaskBase { UniqueID = "4", Duration = 2 * Day, ActualStart = new DateTime(2020, 7, 1), Active = false },
            };

            AssertRun(new FinishBeforeStartTasks(), tasks, 1, 3, "1");
            AssertRun(new ActualStartFutureTasks(), tasks, 1, 3, "2");

            // Finished tasks planned to start before the status date are not ones that should
            // have started; an unfinished one and one not started yet are.
            tasks[0].Start = tasks[2].Start = new DateTime(2020, 5, 4);
            tasks.Add(new BelrovelTaskBase { UniqueID = "5", Duration = 2 * Day, Start = new DateTime(2020, 5, 4) });
            var shouldStart = new ShouldStartTasks();
            Assert.True(shouldStart.PerformCalculation(tasks, Info()));
            Assert.Equal(new[] { "2", "5" }, shouldStart.GetMarkedTasks());

            // By default the task state matches tasks that start more than 0 days from today.
            tasks.Add(new BelrovelTaskBase { UniqueID = "6", Duration = 2 * Day, Start = DateTime.Today.AddDays(3) });
            var state = new TaskStartFinishedState();
            Assert.True(state.PerformCalculation(tasks));
            Assert.Equal(new[] { "6" }, state.GetMarkedTasks());
        }

        [Fact]
        public void DurationAndFloatChecksWorkInDaysOfTheProject()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", Duration = 30 * Day, DurationText = "30 days", TotalSlack = 25 * Day },
                new BelrovelTaskBase { UniqueID = "2", Duration = 5 * Day, DurationText = "5d" },
                new BelrovelTaskBase { UniqueID = "3", Duration = 21 * Day, PercentComplete = 100, ActualFinish = StatusDate },
                new BelrovelTaskBase { UniqueID = "4", Duration = 1 * Day, DurationText = "TBD" },
                new BelrovelTaskBase { UniqueID = "5", Duration = 30 * Day, TotalSlack = 30 * Day, Active = false },
            };

            AssertRun(new DurationTasks(), tasks, 1, 3, "1");
            AssertRun(new Duration20Days(), tasks, 1, 3, "1");
            AssertRun(new SlackTasks(), tasks, 1, 4, "1");
            var invalid = new InvalidDurationCount();
            Assert.True(invalid.PerformCalculation(tasks, Info()));
            Assert.Equal(new[] { "4" }, invalid.GetMarkedTasks());

            // A stored report gives the comparison by number: 2 is "not greater than".
            var shortTasks = new DurationTasks();
            shortTasks.SetInputs(new List<CriteriaInput> { new CriteriaInput("Days", CriteriaInputType.Int, 5), new CriteriaInput("Comparison", CriteriaInputType.Combobox, 2) });
            AssertRun(shortTasks, tasks, 2, 3, "2", "4");
        }

        [Fact]
        public void ConstraintChecksCountDateConstraints()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", ConstraintType = ConstraintType.MustStartOn },
                new BelrovelTaskBase { UniqueID = "2", ConstraintType = ConstraintType.StartNoEarlierThan },
                new BelrovelTaskBase { UniqueID = "3", ConstraintType = ConstraintType.ASAP },
                new BelrovelTaskBase { UniqueID = "4", ConstraintType = ConstraintType.FNLT },
                // An inactive critical task and a blank row are neither matched nor counted.
                new BelrovelTaskBase { UniqueID = "5", Critical = true, ConstraintType = ConstraintType.FinishNoEarlierThan, Active = false },
                null,
            };

            AssertRun(new HardConstraints(), tasks, 2, 4, "1", "4");
            AssertRun(new CriticalTasksWithConstraints(), tasks, 0, 4);
            AssertRun(new RemainingFNET(), tasks, 0, 4);
            AssertRun(new RemainingSNET(), tasks, 1, 4, "2");
            tasks[3].Active = false;
            AssertRun(new ConstrainedTasks(), tasks, 2, 3, "1", "2");
        }

        [Fact]
        public void BaselineChecksFindMissingBaselinesAndTheExecutionIndex()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", Name = "Done", StatusDate = StatusDate, Duration = 2 * Day, BaselineFinish = new DateTime(2020, 5, 1), PercentComplete = 100, ActualFinish = new DateTime(2020, 5, 2) },
                new BelrovelTaskBase { UniqueID = "2", Name = "Late", StatusDate = StatusDate, Duration = 2 * Day, BaselineFinish = new DateTime(2020, 5, 15) },
                new BelrovelTaskBase { UniqueID = "3", Name = "Ahead", StatusDate = StatusDate, Duration = 2 * Day, BaselineFinish = new DateTime(2020, 7, 1) },
                new BelrovelTaskBase { UniqueID = "4", Name = "Unplanned", StatusDate = StatusDate, Duration = 2 * Day },
                new BelrovelTaskBase { UniqueID = "5", Name = "Dropped", StatusDate = StatusDate, Duration = 2 * Day, Active = false },
            };

            AssertRun(new TasksNoBaselineFinish(), tasks, 1, 3, "4");
            var bei = new BaselineExecutionIndex();
            Assert.True(bei.PerformCalculation(tasks, Info()));
            Assert.Equal(0.5f, bei.GetScore());
            Assert.Equal(new[] { "2" }, bei.GetMarkedTasks());
            Assert.Contains("Unplanned", bei.AdditionalTableData);
            Assert.DoesNotContain("Dropped", bei.AdditionalTableData);

            // The same criterion run again, as for a second project, lists the tasks once.
            Assert.True(bei.PerformCalculation(tasks, Info()));
            Assert.Equal(bei.AdditionalTableData.IndexOf("Unplanned"), bei.AdditionalTableData.LastIndexOf("Unplanned"));
        }

        [Fact]
        public void SummaryChecksFindLinkedAndResourcedSummaries()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", Summary = true, Predecessors = "5", ResourceNames = "Engineer" },
                new BelrovelTaskBase { UniqueID = "2", Summary = true, Successors = "6" },
                new BelrovelTaskBase { UniqueID = "3", Summary = true },
                new BelrovelTaskBase { UniqueID = "4", Duration = 2 * Day, Predecessors = "5", Successors = "6", ResourceNames = "Engineer" },
                new BelrovelTaskBase { UniqueID = "7", Summary = true, Predecessors = "5", Successors = "6", ResourceNames = "Engineer", Active = false },
            };

            AssertRun(new SummaryPredecessors(), tasks, 1, 3, "1");
            AssertRun(new SummarySuccesors(), tasks, 1, 4, "2");
            AssertRun(new SummaryResourceTasks(), tasks, 1, 1, "1");
        }

        [Fact]
        public void PerformanceIndexesSumEarnedValueOverDetailTasks()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", BCWP = 100, ACWP = 80, BCWS = 100 },
                new BelrovelTaskBase { UniqueID = "2", BCWP = 50, ACWP = 50, BCWS = 100 },
                new BelrovelTaskBase { UniqueID = "3", Milestone = true, BCWP = 10, ACWP = 90, BCWS = 90 },
                new BelrovelTaskBase { UniqueID = "4", BCWP = 10, ACWP = 90, BCWS = 90, Active = false },
            };

            var cpi = new CostPerformanceIndex();
            AssertRun(cpi, tasks, 1, 2, "1");
            Assert.Equal(150f / 130f, cpi.GetScore(), 4);
            var spi = new SchedulePerformanceIndex();
            AssertRun(spi, tasks, 1, 2, "2");
            Assert.Equal(0.75f, spi.GetScore(), 4);
        }

        [Fact]
        public void InactiveManualAndEarnedValueTasksOfAProjectFileMoveTheirCriteria()
        {
            ProjectInformation info;
            List<IBelrovelTask> tasks = ProjectFiles.Read("sal/SalEarnedValue.xml", out info);
            var inactive = new InactiveTaskCount();
            var manual = new ManualTaskCount();
            var spi = new SchedulePerformanceIndex();
            var cpi = new CostPerformanceIndex();
            var manualProject = new ProjectIsManuallyScheduled();
            foreach (ISPACriteria criteria in new ISPACriteria[] { inactive, manual, spi, cpi, manualProject })
            {
                Assert.True(criteria.PerformCalculation(tasks, info), criteria.LastError());
            }

            Assert.Equal(new[] { "3" }, inactive.GetMarkedTasks());
            Assert.Equal(new[] { "2" }, manual.GetMarkedTasks());
            Assert.Equal(new[] { "1" }, spi.GetMarkedTasks());
            Assert.Equal(1800f / 2000f, spi.GetScore(), 4);
            Assert.Equal(new[] { "1" }, cpi.GetMarkedTasks());
            Assert.Equal(1800f / 1900f, cpi.GetScore(), 4);
            Assert.Equal(-1, manualProject.GetScore());
        }

        [Fact]
        public void ZenvanoChecksReadLinkTypesLagsAndCriticality()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "101", ID = "1", Project = "P", Critical = true, Successors = "2SF,3SS+2d" },
                new BelrovelTaskBase { UniqueID = "102", ID = "2", Project = "P", Critical = true, Predecessors = "1SF", Successors = "3" },
                new BelrovelTaskBase { UniqueID = "103", ID = "3", Project = "P", Critical = true, Predecessors = "1SS+2d,2" },
                new BelrovelTaskBase { UniqueID = "104", ID = "4", Project = "P", Critical = true, PercentComplete = 100 },
            };

            // A blank row and an inactive task are left out of every check.
            tasks.Add(null);
            tasks.Add(new BelrovelTaskBase { UniqueID = "105", Critical = true, Active = false, Summary = true, Successors = "3+1d,2-1d" });
            AssertRun(new TasksWithStartToFinish(), tasks, 1, 4, "101");
            AssertRun(new TasksWithSSorFFLinks(), tasks, 2, 4, "101", "103");
            AssertRun(new CriticalWithPredsContainingLags(), tasks, 1, 4, "103");
            AssertRun(new CriticalMissingPreds(), tasks, 1, 4, "101");
            AssertRun(new CriticalMissingSuccessors(), tasks, 1, 4, "103");
            AssertRun(new InProgressTasks(), tasks, 0, 4);
            AssertRun(new SummaryTasksWithDependencies(), tasks, 0, 4);
            AssertRun(new CriticalWithSuccContainingLags(), tasks, 1, 4, "101");
            AssertRun(new CriticalWithSuccContainingLeads(), tasks, 0, 4);
        }

        [Fact]
        public void LicensedCriteriaRefuseWithoutAValidKey()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "1", Duration = 2 * Day, TotalSlack = 5 * Day, Successors = "2" },
                new BelrovelTaskBase { UniqueID = "2", Duration = 2 * Day, Predecessors = "1", ActualStart = StatusDate.AddDays(-2) },
            };

            Assert.Equal(0, new CriteriaUtils().Unity());
            Assert.False(new Delinquent().PerformCalculation(tasks, Info()));
            Assert.False(new OpenFloat().PerformCalculation(tasks, Info()));
            var outOfSequence = new OutOfSequenceTasks();
            Assert.False(outOfSequence.PerformCalculation(tasks, Info()));
            Assert.Equal(0, outOfSequence.GetMatched());
        }
    }
}
