using SPACommon;

namespace SPAInternal.Objects
{
    /// <summary>
    /// The grading of a criterion while its thresholds are edited: the grading rule, what is
    /// scored, the threshold values and whether two or three colours are shown.
    /// </summary>
    public class GradingValues
    {
        public GradingType GradingType { get; set; }
        public ScoreType ScoreType { get; set; }
        public double LeftValue { get; set; }
        public double MiddleValue { get; set; }
        public double RightValue { get; set; }
        public int ScoreColorCount { get; set; }
    }
}
