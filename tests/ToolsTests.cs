using System;
using System.Collections.Generic;
using System.Linq;
using SPA.Tools;
using SPA.Tools.criticalpath;
using SPA.Tools.dcma;
using SPA.Tools.filecompare;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;
using Xunit;

namespace Tests
{
    public class ToolsTests
    {
        private const double Day = 480; // minutes in an 8 hour day
        private static readonly DateTime Status = new DateTime(2026, 3, 2);

        private static BelrovelTaskBase Task(string uid, string successors, DateTime start, double days)
        {
            return new BelrovelTaskBase
            {
                Project = "P", ID = uid, UniqueID = uid, Name = "Task " + uid, Successors = successors,
                Start = start, Finish = start.AddDays(days),
                Duration = days * Day, BaselineDuration = days * Day
            };
        }

        private static List<IBelrovelTask> Chains(params string[] links)
        {
            // "1:2,3" gives task 1 with successors 2 and 3
            return links.Select(l => (IBelrovelTask)Task(l.Split(':')[0], l.Split(':')[1], Status, 1)).ToList();
        }

        private static CircularDependencyUtils FindChains(List<IBelrovelTask> tasks)
        {
            ToolUtils utils = new ToolUtils(tasks, false, ".");
            utils.buildData();
            var successors = utils.buildSuccessors();
            int totalNodes = utils.TotalNodes;
            var depUtils = new CircularDependencyUtils(successors, utils.buildPredecessors(), null);
            depUtils.trimEntryNodes();
            depUtils.trimExitNodes();
            if (totalNodes != 0)
            {
                depUtils.TotalNodes = totalNodes;
                depUtils.findChains(utils);
            }
            return depUtils;
        }

        [Fact]
        public void CircularDependencyFindsEachLoopOnce()
        {
            // 5 leads into the loop 1-2-3, 3 also leads out to 4; 6-7-6 is a second loop
            var found = FindChains(Chains("5:1", "1:2", "2:3", "3:1,4", "4:", "6:7", "7:6"));
            Assert.Equal(new[] { "/1/2/3/1/", "/6/7/6/" }, found.ThePaths.OrderBy(p => p));

            Assert.Empty(FindChains(Chains("1:2,3", "2:3", "3:")).ThePaths);
        }

        private static CriticalPath Path(List<IBelrovelTask> tasks)
        {
            return new CriticalPath(new ProjectSetItem(), new ProjectInformation { DayDuration = 8 }, ".", null) { Tasks = tasks };
        }

        [Fact]
        public void LongestPathFollowsTheLongestChain()
        {
            // 1 (2d) -> 2 (3d) -> 4 (1d) and 1 -> 3 (1d) -> 4; 5 stands alone
            DateTime s = new DateTime(2026, 1, 5);
            var tasks = new List<IBelrovelTask> { Task("1", "2,3", s, 2), Task("2", "4", s.AddDays(2), 3), Task("3", "4", s.AddDays(2), 1), Task("4", "", s.AddDays(5), 1), Task("5", "", s, 1) };
            CriticalPath cp = Path(tasks);

            Assert.Equal(1, cp.calculatePath(new DateTime(2026, 1, 1), DateTime.MaxValue));
            Assert.Equal(new[] { "1", "2", "4" }, cp.CriticalPaths.Single());
            Assert.Equal(6f, cp.LongestPathLengthInDays, 3);
            Assert.Equal(3 * Day, cp.getDuration("2"));

            Assert.Equal(1, cp.calculatePath(new DateTime(2026, 1, 1), tasks[2]));
            Assert.Equal(new[] { "Task 1", "Task 3" }, cp.taskListFromPath(cp.CriticalPaths.Single()).Select(t => t.Name));
            Assert.Equal(3f, cp.LongestPathLengthInDays, 3);

            // a task starting before the window is left out
            Assert.Equal(1, cp.calculatePath(s.AddDays(1), DateTime.MaxValue));
            Assert.Equal(new[] { "2", "4" }, cp.CriticalPaths.Single());
        }

        [Fact]
        public void LongestPathReportsTiesAndErrors()
        {
            DateTime s = new DateTime(2026, 1, 5);
            CriticalPath tie = Path(new List<IBelrovelTask> { Task("1", "2,3", s, 1), Task("2", "", s, 2), Task("3", "", s, 2) });
            Assert.Equal(2, tie.calculatePath(s, DateTime.MaxValue));
            Assert.Equal(2, tie.TotalPaths);
            tie.ShowOnePath = true;
            Assert.Equal(1, tie.calculatePath(s, DateTime.MaxValue));
            Assert.Single(tie.CriticalPaths);

            CriticalPath loop = Path(new List<IBelrovelTask> { Task("1", "2", s, 1), Task("2", "1", s, 1) });
            Assert.Equal(-1, loop.calculatePath(s, DateTime.MaxValue));
            Assert.Contains("circular", loop.CalcError);
            Assert.Equal(-1, loop.calculatePath(s, (IBelrovelTask)null));
            Assert.Equal(-1, loop.calculatePath(s, s.AddDays(-1)));
        }

        [Fact]
        public void LongestPathTakesEachLinkByItsTypeAndLag()
        {
            // Order steel to Deliver steel has a 10-day lag; Pour starts 6 days after Excavate starts.
            ProjectInformation info;
            List<IBelrovelTask> tasks = ProjectFiles.Read("tools/steel.xml", out info);
            CriticalPath cp = new CriticalPath(new ProjectSetItem(), info, ".", null) { Tasks = tasks };

            Assert.Equal(1, cp.calculatePath(new DateTime(2024, 6, 3), DateTime.MaxValue));
            Assert.Equal(new[] { "Mobilise", "Order steel", "Deliver steel", "Erect" }, cp.taskListFromPath(cp.CriticalPaths.Single()).Select(t => t.Name));
            Assert.Equal(22f, cp.LongestPathLengthInDays, 3);

            Assert.Equal(1, cp.calculatePath(new DateTime(2024, 6, 3), tasks.Single(t => t.Name == "Pour")));
            Assert.Equal(new[] { "Mobilise", "Excavate", "Pour" }, cp.taskListFromPath(cp.CriticalPaths.Single()).Select(t => t.Name));
            Assert.Equal(13f, cp.LongestPathLengthInDays, 3);
        }

        /// <summary>
        /// Three incomplete tasks, each failing several checks, a summary and an inactive task.
        /// </summary>
        private static List<IBelrovelTask> FailingSchedule()
        {
            var t10 = Task("10", "11SS+2d,12FF-1d", new DateTime(2026, 2, 23), 9);
            t10.BaselineFinish = new DateTime(2026, 2, 27);
            t10.ConstraintType = ConstraintType.MustStartOn;
            t10.TotalSlack = -Day;
            t10.Text1 = "Contract date";

            var t11 = Task("11", "12SF", new DateTime(2026, 3, 3), 50);
            t11.BaselineFinish = t11.Finish;
            t11.ActualStart = new DateTime(2026, 3, 10);
            t11.TotalSlack = 50 * Day;
            t11.BaselineWork = 100;
            t11.Text5 = "loe";

            var t12 = Task("12", "", new DateTime(2026, 3, 3), 5);
            t12.Finish = new DateTime(2026, 5, 20);
            t12.BaselineFinish = t12.Finish;
            t12.TotalSlack = -5 * Day;
            t12.BaselineWork = 100;

            var summary = Task("1", "", new DateTime(2026, 2, 23), 100);
            summary.Summary = true;
            var inactive = Task("2", "", new DateTime(2026, 2, 23), 1);
            inactive.Active = false;
            return new List<IBelrovelTask> { summary, t10, t11, t12, inactive };
        }

        private static DCMAToolNew Assess(List<IBelrovelTask> tasks, DCMASettings settings = null)
        {
            var tool = new DCMAToolNew { Tasks = tasks, ProjectInfo = new ProjectInformation { DayDuration = 8, StatusDate = Status } };
            Assert.True(tool.Calculate(settings ?? new DCMASettings(), null));
            Assert.Equal("", tool.LastError);
            return tool;
        }

        [Fact]
        public void AssessmentFlagsEveryCheckOfAFailingSchedule()
        {
            DCMAToolNew tool = Assess(FailingSchedule());
            Assert.Equal(3, tool.TotalTaskCount);
            Assert.Equal(3, tool.IncompleteTaskCount);
            Assert.Equal(3, tool.TotalLinks);

            // logic: 10 has no predecessor, 12 no successor; one lead, one lag, no FS link
            Assert.Equal(new[] { "10", "12" }, tool.GetMissingLogicTasks().Keys.OrderBy(k => k));
            Assert.Equal(200f / 3, tool.MissingLogicScore, 2);
            Assert.Equal(1, tool.TotalLeadCount);
            Assert.Equal("12", tool.GetHaveLeadTasks().Keys.Single());
            Assert.Equal(1, tool.TotalLagCount);
            Assert.Equal("11", tool.GetHaveLagTasks().Keys.Single());
            Assert.Equal(2, tool.RelTypeTaskCount);
            Assert.Equal(new[] { 0, 1, 1, 1 }, new[] { "FS", "FF", "SS", "SF" }.Select(tool.GetLinkCountByType));
            Assert.Equal(0f, tool.FSScore);
            Assert.True(tool.FFSSScore > 10 && tool.SFScore > 0);

            // task checks
            Assert.Equal("10", tool.GetHardConstraintTasks().Keys.Single());
            Assert.Equal(1, tool.GetConstraintCountByType(ConstraintType.MustStartOn));
            Assert.Equal("11", tool.GetHighFloatTasks().Keys.Single());
            Assert.Equal(new[] { "10", "12" }, tool.GetNegativeFloatTasks().Keys.OrderBy(k => k));
            Assert.Equal("11", tool.GetHighDurationTasks().Keys.Single());
            Assert.Equal("10", tool.GetNoAssignedResourcesTasks().Keys.Single());
            Assert.Equal(100f / 3, tool.HardConstraintScore, 2);

            // dates against the status date
            Assert.Equal("10", tool.GetInvalidForecastDateTasks().Keys.Single());
            Assert.Equal("11", tool.GetInvalidActualDateTasks().Keys.Single());
            Assert.Equal(1, tool.BaselinedAsCompleteCount);
            Assert.Equal(100f, tool.MissedTasksScore);

            // CPLI from the last finishing task and its float; BEI with nothing finished
            Assert.Equal("12", tool.LatestFinishTask.UniqueID);
            Assert.Equal((tool.CPLILengthInDays - 5) / tool.CPLILengthInDays, tool.CPLIScore, 4);
            Assert.True(tool.CPLIScore < 0.95f);
            Assert.Equal(0f, tool.TraditionalBEIScore);
        }

        [Fact]
        public void AssessmentSettingsChangeTheResult()
        {
            // LOE marked by a field value leaves task 11 out
            DCMAToolNew loe = Assess(FailingSchedule(), new DCMASettings
            {
                LOEMappingRelationship = MappingRelationship.StandardDuration,
                LOEFieldDefinition = new CriteriaFieldDefinition { Name = "Text5" },
                LOEFieldValue = "LOE"
            });
            Assert.Equal(2, loe.TotalTaskCount);
            Assert.Equal(0, loe.HighDurationCount);

            // task 11 starts after the detail planning period
            DCMAToolNew period = Assess(FailingSchedule(), new DCMASettings { PlanningPeriod = DetailPlanningPeriod.Custom, DetailPeriodEndDate = Status });
            Assert.Equal(0, period.HighDurationCount);

            // task 10's hard constraint is justified by its Text1
            var criteria = new Dictionary<int, Criteria>
            {
                { 5, new Criteria { GlobalJustificationFlagOn = true, AllowsJustification = true, JustificationField = "Text1", JustificationAffectsScoring = true } }
            };
            DCMAToolNew justified = Assess(FailingSchedule(), new DCMASettings { Criteria = criteria });
            Assert.Equal(0, justified.HardConstraintCount);
            Assert.Equal(0f, justified.HardConstraintScore);
            Assert.True(justified.HardConstraintAffectedByJustification);
            Assert.Equal("Contract date", justified.GetHardConstraintJustified()["10"].JustificationText);

            Assert.Equal(0, Assess(FailingSchedule(), new DCMASettings { IgnoreConstraints = true }).HardConstraintCount);

            // without tasks and without a project to read them from there is nothing to assess
            var noProject = new DCMAToolNew();
            Assert.False(noProject.Calculate(new DCMASettings(), null));
            Assert.NotEqual("", noProject.LastError);
        }

        [Fact]
        public void ScheduleCompareFindsTheChangesBetweenVersions()
        {
            DateTime s = new DateTime(2026, 2, 2);
            var one = new List<IBelrovelTask> { Task("1", "2", s, 5), Task("2", "", s.AddDays(7), 5), Task("3", "", s.AddDays(40), 5) };
            var moved = Task("1", "", s.AddDays(2), 5);
            var started = Task("3", "", s.AddDays(40), 5);
            started.ActualStart = s.AddDays(10);
            var two = new List<IBelrovelTask> { moved, started, Task("4", "", s, 5) };

            var tool = new ScheduleCompareTool(null, null, CriteriaFieldType.Uniqueness_StrippedUniqueID, CriteriaFieldType.Uniqueness_StrippedUniqueID, null)
            {
                Project1Information = new ProjectInformation { StatusDate = s.AddDays(20) },
                Project2Information = new ProjectInformation { StatusDate = s.AddDays(20) },
                RawTasksOne = one,
                RawTasksTwo = two
            };

            Assert.True(tool.Calculate());
            Assert.Equal(new object[] { "4" }, tool.AddedTasks.Keys);
            Assert.Equal(new object[] { "2" }, tool.RemovedTasks.Keys);
            Assert.Equal(new object[] { "1" }, tool.StartChangedKeys);
            Assert.Equal(new object[] { "1" }, tool.DidNotStartKeys);
            Assert.Equal(new object[] { "3" }, tool.ShouldNotHaveStartedKeys);
            Assert.Equal(new object[] { "3" }, tool.ActualStartChanges);

            two.Add(Task("4", "", s, 1));
            Assert.False(tool.Calculate());
            Assert.Contains("already exists", tool.LastError);
        }
    }
}
