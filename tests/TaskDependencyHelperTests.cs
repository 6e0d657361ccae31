using System.Collections.Generic;
using SPACommon;
using Xunit;

namespace Tests
{
    public class TaskDependencyHelperTests
    {
        [Fact]
        public void SuccessorStringsGiveLinksTypesAndLagsInMinutes()
        {
            var tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "101", ID = "1", Project = "P", Successors = "2FS+2d,3SS,5" },
                new BelrovelTaskBase { UniqueID = "102", ID = "2", Project = "P", Successors = "4FF-1 day" },
                new BelrovelTaskBase { UniqueID = "103", ID = "3", Project = "P", Duration = 960, Successors = "4SF+50%" },
                new BelrovelTaskBase { UniqueID = "104", ID = "4", Project = "P" },
            };
            var helper = new TaskDependencyHelper(tasks, 8);

            Assert.Equal(new[] { "102", "103" }, helper.Successors["101"]);
            Assert.Equal(new[] { "102", "103" }, helper.Predecessors["104"]);
            Assert.False(helper.Predecessors.ContainsKey("101"));

            Assert.Equal(TaskRelationship.FinishToStart, helper.getTaskRelationship("101", "102"));
            Assert.Equal(TaskRelationship.StartToStart, helper.getTaskRelationship("101", "103"));
            Assert.Equal(TaskRelationship.FinishToFinish, helper.getTaskRelationship("102", "104"));
            Assert.Equal(TaskRelationship.StartToFinish, helper.getTaskRelationship("103", "104"));
            Assert.Equal(TaskRelationship.NoLink, helper.getTaskRelationship("104", "101"));

            // A working day of 8 hours is 480 minutes; a percent lag is taken of the task's duration.
            Assert.Equal(960, helper.LinkLagTable["101/102"]);
            Assert.Equal(0, helper.LinkLagTable["101/103"]);
            Assert.Equal(-480, helper.LinkLagTable["102/104"]);
            Assert.Equal(480, helper.LinkLagTable["103/104"]);

            // A link into an inserted project names its file, then the task's ID, type and lag;
            // a missing task is passed over.
            tasks = new List<IBelrovelTask>
            {
                new BelrovelTaskBase { UniqueID = "101", ID = "1", Project = "P", Successors = @"C:\plans\Sub.mpp\2FS+1d" },
                new BelrovelTaskBase { UniqueID = "202", ID = "2", Project = "Sub" },
                null,
            };
            helper = new TaskDependencyHelper(tasks, 8);
            Assert.Equal(new[] { "101" }, helper.Predecessors["202"]);
            Assert.Equal(480, helper.LinkLagTable["101/202"]);
        }
    }
}
