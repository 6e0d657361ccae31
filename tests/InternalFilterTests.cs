using System;
using System.Collections.Generic;
using SPACommon;
using SPAInternal;
using Xunit;

namespace Tests
{
    public class InternalFilterTests
    {
        // A: a ten-day task (minutes at 8 hours a day); B: a milestone.
        static readonly IBelrovelTask TaskA = new BelrovelTaskBase { Name = "Design review", Milestone = false, Number1 = 5, Start = new DateTime(2024, 3, 1), Duration = 10 * 8 * 60 };
        static readonly IBelrovelTask TaskB = new BelrovelTaskBase { Name = "Ship", Milestone = true, Number1 = 0, Start = new DateTime(2024, 6, 1), Duration = 0 };

        static FilterItemDetails Row(string field, ComparisonOperator op, string value, string andOr = "and")
        {
            return new FilterItemDetails { FieldName = field, Operator = op, Value = value, AndOr = andOr };
        }

        static bool[] Evaluate(params FilterItemDetails[] rows)
        {
            var evaluator = new FilterEvaluator(new FilterItem { ID = Guid.NewGuid(), Items = new List<FilterItemDetails>(rows) });
            return new[] { evaluator.Evaluate(TaskA), evaluator.Evaluate(TaskB) };
        }

        [Theory]
        [InlineData("Name", ComparisonOperator.contains, "DESIGN", true, false)]
        [InlineData("Name", ComparisonOperator.containsmatchcase, "design", false, false)]
        [InlineData("Name", ComparisonOperator.notcontain, "ship", true, false)]
        [InlineData("Name", ComparisonOperator.eo, "Ship", false, true)]
        [InlineData("Name", ComparisonOperator.ne, "Ship", true, false)]
        [InlineData("Name", ComparisonOperator.gt, "A", false, false)]
        [InlineData("Milestone", ComparisonOperator.eo, "yes", false, true)]
        [InlineData("Milestone", ComparisonOperator.ne, "True", true, false)]
        [InlineData("Milestone", ComparisonOperator.gt, "no", false, false)]
        [InlineData("Number1", ComparisonOperator.gt, "3", true, false)]
        [InlineData("Number1", ComparisonOperator.ge, "5", true, false)]
        [InlineData("Number1", ComparisonOperator.lt, "1", false, true)]
        [InlineData("Number1", ComparisonOperator.le, "0", false, true)]
        [InlineData("Start", ComparisonOperator.lt, "2024-04-01", true, false)]
        [InlineData("Start", ComparisonOperator.ge, "2024-06-01", false, true)]
        [InlineData("Start", ComparisonOperator.eo, "NA", false, false)]
        [InlineData("Duration", ComparisonOperator.gt, "1w", true, false)]
        [InlineData("Duration", ComparisonOperator.eo, "10d", true, false)]
        [InlineData("Duration", ComparisonOperator.le, "0", false, true)]
        [InlineData("Duration", ComparisonOperator.lt, "1mo", true, true)]
        [InlineData("Duration", ComparisonOperator.eo, "", false, false)]
        public void EachOperatorComparesTheFieldAsItsType(string field, ComparisonOperator op, string value, bool expectedA, bool expectedB)
        {
            Assert.Equal(new[] { expectedA, expectedB }, Evaluate(Row(field, op, value)));
        }

        [Fact]
        public void RowsJoinedByAndNeedAllAndOrNeedsOne()
        {
            Assert.Equal(new[] { false, true }, Evaluate(Row("Name", ComparisonOperator.contains, "ship"), Row("Milestone", ComparisonOperator.eo, "yes")));
            Assert.Equal(new[] { false, false }, Evaluate(Row("Number1", ComparisonOperator.gt, "3"), Row("Milestone", ComparisonOperator.eo, "yes", "AND")));
            Assert.Equal(new[] { true, true }, Evaluate(Row("Number1", ComparisonOperator.gt, "3"), Row("Milestone", ComparisonOperator.eo, "yes", "or")));
            // An "and" row after a failed one stays false even when it passes.
            Assert.Equal(new[] { false, true }, Evaluate(Row("Milestone", ComparisonOperator.eo, "yes"), Row("Name", ComparisonOperator.contains, "s")));
            // No rows, or the all-tasks filter, passes every task; an unknown filter passes none.
            Assert.Equal(new[] { true, true }, Evaluate());
            var allTasks = new FilterEvaluator(new FilterItemManager().GetAllTasksFilterID().ToString());
            Assert.True(allTasks.Evaluate(TaskA));
            Assert.False(new FilterEvaluator(Guid.NewGuid().ToString()).Evaluate(TaskA));
        }
    }
}
