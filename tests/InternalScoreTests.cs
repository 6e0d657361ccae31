using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;
using Xunit;

namespace Tests
{
    public class InternalScoreTests
    {
        static string Colour(RenderedScore r)
        {
            return r.IsGray ? "gray" : r.IsGreen ? "green" : r.IsYellow ? "yellow" : r.IsRed ? "red" : "none";
        }

        [Theory]
        // Lower is better: up to LeftValue green, below MiddleValue yellow, else red.
        [InlineData(GradingType.Yes, 3, 5f, 0f, "green")]
        [InlineData(GradingType.Yes, 3, 15f, 0f, "yellow")]
        [InlineData(GradingType.Yes, 3, 25f, 0f, "red")]
        [InlineData(GradingType.Yes, 2, 15f, 0f, "green")]
        // Higher is better: the same bands the other way round.
        [InlineData(GradingType.No, 3, 5f, 0f, "red")]
        [InlineData(GradingType.No, 3, 15f, 0f, "yellow")]
        [InlineData(GradingType.No, 3, 25f, 0f, "green")]
        [InlineData(GradingType.No, 2, 15f, 0f, "red")]
        // Ideal: 10 +/- 20 green, 20 more either side yellow, else red (negative percents too).
        [InlineData(GradingType.Mid, 3, 25f, 0f, "green")]
        [InlineData(GradingType.Mid, 3, 40f, 0f, "yellow")]
        [InlineData(GradingType.Mid, 3, 60f, 0f, "red")]
        [InlineData(GradingType.NonCompliant, 3, 50f, 0f, "green")]
        [InlineData(GradingType.NonCompliant, 3, 0f, 1f, "red")]
        [InlineData(GradingType.Informative, 3, 50f, 0f, "none")]
        public void FromScoreAndCriteriaColoursByGrading(GradingType grading, int colours, float percent, float raw, string expected)
        {
            var criteria = new Criteria { Grading = grading, ScoreType = ScoreType.Percentage, LeftValue = 10, MiddleValue = 20, EndValue = 20, ScoreColorCount = colours };
            var score = new Score { Percent = percent, Raw = raw, Matched = 1 };

            var rendered = RenderedScore.FromScoreAndCriteria(score, criteria, 4, null);

            Assert.Equal(expected, Colour(rendered));
            Assert.Equal(4, rendered.ReportItemOrder);
            Assert.Equal("(1 task)", rendered.MatchedText);
        }

        [Fact]
        public void UnmetPrerequisitesGrayAndColourWeightingScoresThreeTwoOne()
        {
            var criteria = new Criteria { Grading = GradingType.Yes, ScoreType = ScoreType.Count, LeftValue = 2, MiddleValue = 5, ScoreColorCount = 3 };
            var gray = RenderedScore.FromScoreAndCriteria(new Score { Matched = 0, PrerequisitesSatisfied = false }, criteria, 0, null);
            Assert.Equal("gray", Colour(gray));
            Assert.Equal(-1, gray.ColorSort);

            var byColour = new OverallScoreSetup { WeightByColor = true };
            var yellow = RenderedScore.FromScoreAndCriteria(new Score { Matched = 3 }, criteria, 0, byColour);
            Assert.Equal("yellow", Colour(yellow));
            Assert.Equal("3", yellow.ScoreText);
            Assert.Equal(2.0, yellow.Score.WeightedScore);
            Assert.Equal(3.0, yellow.Score.PerfectScore);
        }
    }
}
