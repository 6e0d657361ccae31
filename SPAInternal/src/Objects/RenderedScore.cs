namespace SPAInternal.Objects
{
    using SPACommon;
    using SPACommon.Objects;

    /// <summary>
    /// A simple class that wrappers a Score in a SPAInternal object
    /// </summary>
    public class RenderedScore
    {
        /// <summary>
        /// Creates a RenderedScore object given the internal values of score, criteria, sortOrder and whether
        /// or not we want links for the matched percentages
        /// </summary>
        public static RenderedScore FromScoreAndCriteria(
            Score score,
            Criteria criteria,
            int sortOrder,
            OverallScoreSetup overallScoreSetup,
            bool showTaskLinks = true)
        {
            var renderedScore = new RenderedScore
            {
                Criteria = criteria, 
                Score = score 
            };

            // Colour must be set before weighting, because colour weighting reads IsGreen,
            // IsYellow and IsRed.
            SetScoreColor(score, criteria, renderedScore);
            renderedScore.IsWeighted = false;

            // Weighting applies only when a setup is supplied and either the criteria can be
            // weighted or colour weighting is on; otherwise IsWeighted stays false and
            // PerfectScore and WeightedScore are left untouched.
            if (overallScoreSetup != null && (criteria.IsWeightableCriteria() || overallScoreSetup.WeightByColor))
            {
                renderedScore.IsWeighted = true;
                renderedScore.WeightingUsed = 1.0;

                // Colour weighting maps green, yellow and red to 3, 2 and 1. A gray or uncoloured
                // score matches none of these branches, so WeightingUsed stays 1.0 and
                // WeightedScore keeps its incoming value.
                if (overallScoreSetup.WeightByColor)
                {
                    if (renderedScore.IsGreen)
                    {
                        renderedScore.WeightingUsed = 3.0;
                        renderedScore.Score.WeightedScore = 3.0;
                    }
                    else if (renderedScore.IsYellow)
                    {
                        renderedScore.WeightingUsed = 2.0;
                        renderedScore.Score.WeightedScore = 2.0;
                    }
                    else if (renderedScore.IsRed)
                    {
                        renderedScore.WeightingUsed = 1.0;
                        renderedScore.Score.WeightedScore = 1.0;
                    }
                }
                else
                {
                    if (criteria.Weighted)
                    {
                        renderedScore.WeightingUsed = criteria.Weight;
                    }
                    else
                    {
                        renderedScore.WeightingUsed = 1.0;
                    }
                }

                // calculate the Perfect and Weighted Scores
                double maxWeight = overallScoreSetup.WeightByColor ? 3.0 : renderedScore.WeightingUsed;

                // Under colour weighting the perfect score is always 3, the green weight, so a
                // green score reaches the maximum.
                if (overallScoreSetup.WeightByColor)
                {
                    renderedScore.Score.PerfectScore = 3.0;
                }
                else if (criteria.Grading == GradingType.NonCompliant)
                {
                    renderedScore.Score.PerfectScore = 1.0 * maxWeight;
                    // Raw is 0 when compliant, so a compliant score weighted by 2 gives 2 out of a
                    // perfect 2.
                    renderedScore.Score.WeightedScore = (1.0f - score.Raw) * renderedScore.WeightingUsed;
                }
                else
                {
                    renderedScore.Score.PerfectScore = criteria.GetPerfectScore() * maxWeight;
                    
                    if (criteria.Grading == GradingType.Yes)
                    {
                        // For Yes grading lower percentages are better, so the score is inverted.
                        // For example, 5% with weight 2 gives (100 - 5) * 2 = 190.
                        renderedScore.Score.WeightedScore = (100.0f - score.Percent) * renderedScore.WeightingUsed;
                    }
                    else if (criteria.Grading == GradingType.No)
                    {
                        renderedScore.Score.WeightedScore = score.Percent * renderedScore.WeightingUsed;
                    }
                    else if (criteria.Grading == GradingType.Mid)
                    {
                        // For Mid grading the score falls with distance from LeftValue. For
                        // example, with LeftValue 50 and a percent of 40, the offset is 10 and
                        // weight 1 gives 90.
                        var offset = System.Math.Abs(score.Percent - criteria.LeftValue);
                        renderedScore.Score.WeightedScore = (100.0 - offset) * renderedScore.WeightingUsed;
                    }
                }
            }
            
            renderedScore.ReportItemOrder = sortOrder;

            // Singular only for exactly one task, so 0 gives "(0 tasks)" and 1 gives "(1 task)".
            var s = score.Matched == 1 ? "" : "s";
            renderedScore.MatchedText = "(" + score.Matched + " task" + s + ")";

            // A link is offered only when links are requested and at least one task matched.
            renderedScore.MatchLinkEnabled = showTaskLinks ? score.Matched > 0 : false;
            
            renderedScore.DisplayColorGauge = true;

            var j = score.Justified == 1 ? "" : "s";
            renderedScore.JustificationNotAllowed = !criteria.AllowsJustification;

            renderedScore.JustifiedText = criteria.AllowsJustification
                                              ? "(" + score.Justified + " task" + j + ")"
                                              : string.Empty;
            // This is set from the justified count alone, even when JustifiedText is empty because
            // justification is not allowed.
            renderedScore.JustifiedLinkEnabled = score.Justified > 0;

            renderedScore.ScoreAffectedByJustification = criteria.AllowsJustification
                                                         && criteria.JustificationAffectsScoring
                                                         && score.AffectedByJustification;

            if (criteria.Grading == GradingType.NonCompliant)
            {
                renderedScore.CompliantScore = true;
                renderedScore.DisplayColorGauge = false;

                // Any non-zero Raw counts as non-compliant, which matches the red/green rule in
                // SetScoreColor.
                if (score.Raw == 0.0f)
                {
                    renderedScore.ScoreText = "Compliant";
                    renderedScore.DisplayedScoreValue = 0f;
                }
                else
                {
                    renderedScore.ScoreText = "Non Compliant";
                    renderedScore.DisplayedScoreValue = 1f;
                }
            }
            else if (criteria.Grading == GradingType.Informative)
            {
                renderedScore.DisplayColorGauge = false;
                renderedScore.ScoreText = "No Grade";
            }
            else
            {
                // A score type not listed here leaves ScoreText null and DisplayedScoreValue at 0.
                switch (criteria.ScoreType)
                {
                    case ScoreType.Count:
                        // The cast drops any fractional part of Matched in the text, while
                        // DisplayedScoreValue keeps the unrounded value.
                        renderedScore.ScoreText = string.Format("{0}", (int)score.Matched);
                        renderedScore.DisplayedScoreValue = score.Matched;
                        break;

                    case ScoreType.Percentage:
                        renderedScore.ScoreText = string.Format("{0:F1}%", score.Percent);
                        renderedScore.DisplayedScoreValue = score.Percent;
                        break;

                    case ScoreType.Weighted:
                        renderedScore.ScoreText = string.Format("{0:F2}", score.Raw);
                        renderedScore.DisplayedScoreValue = score.Raw;
                        break;
                }
            }

            renderedScore.IsAdditionalInfo = !string.IsNullOrEmpty(score.AdditionalInformation);

            return renderedScore;
        }

        /// <summary>
        /// Gets or sets a value indicating if the score should be displayed in a 'Green' state.
        /// </summary>
        public bool IsGreen { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the score should be displayed in a 'Yellow' state.
        /// </summary>
        public bool IsYellow { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the score should be displayed in a 'Red' state.
        /// </summary>
        public bool IsRed { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the score should be displayed in a 'Gray' state.
        /// </summary>
        public bool IsGray { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this score has additional info associated with it,
        /// which would be accessible by clicking on the criteria.
        /// </summary>
        public bool IsAdditionalInfo { get; set; }
        /// <summary>
        /// Gets or sets the text to be displayed showing how many tasks were matched.
        /// </summary>
        public string MatchedText { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the matched tasks are linked.
        /// </summary>
        public bool MatchLinkEnabled { get; set; }
        /// <summary>
        /// Gets or sets the score as a string (example: "75%").
        /// </summary>
        public string ScoreText { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether or not this score is compliant.
        /// </summary>
        public bool CompliantScore { get; set; }
        /// <summary>
        /// Gets or sets the raw data Score object
        /// </summary>
        public Score Score { get; set; }
        /// <summary>
        /// Gets or sets the raw data Criteria object
        /// </summary>
        public Criteria Criteria { get; set; }
        /// <summary>
        /// Gets or sets an integer value used to rank the redness or greenness of this score.
        /// </summary>
        public int ColorSort { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether or not the color gauge should be displayed.
        /// </summary>
        public bool DisplayColorGauge { get; set; }

        /// <summary>
        /// Gets or sets the order of this score in the report
        /// </summary>
        public int ReportItemOrder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the score has been weighted based upon the overallscoresetup
        /// </summary>
        public bool IsWeighted { get; set; }

        /// <summary>
        /// Gets a value indicating the score value to show in the report (Can differ based on the criteria score type)
        /// </summary>
        public double DisplayedScoreValue { get; set; }

        /// <summary>
        /// Gets a value indicating the total weighting used on this score (as defined in criteria or by color weighting)
        /// </summary>
        public double WeightingUsed { get; set; }

        /// <summary>
        /// Gets a value indicating if justification links are enabled
        /// </summary>
        public bool JustifiedLinkEnabled { get; set; }

        /// <summary>
        /// Gets the text to display for the justification column
        /// </summary>
        public string JustifiedText { get; set; }

        /// <summary>
        /// Gets a value which indicates if the score value has been adjusted based upon the
        /// Justification.
        /// </summary>
        public bool ScoreAffectedByJustification { get; set; }

        /// <summary>
        /// Gets a value indicating if justification is NOT allowed on this param
        /// </summary>
        public bool JustificationNotAllowed { get; set; }

        /// <summary>
        /// Sets the ScoreColor flags and ColorSort value.
        /// </summary>
        private static void SetScoreColor(Score score, 
            Criteria criteria, RenderedScore renderedScore)
        {
            // The value compared against the thresholds depends on the score type: the matched
            // count, the raw value, or the percentage for every other type.
            double scorePercent;
            switch (criteria.ScoreType)
            {
                case ScoreType.Count:
                    scorePercent = score.Matched;
                    break;
                case ScoreType.Weighted:
                    scorePercent = score.Raw;
                    break;
                default:
                    scorePercent = score.Percent;
                    break;
            }

            // Unmet prerequisites take priority over every grading rule. The score is gray and
            // sorts below red (-1).
            if (score.PrerequisitesSatisfied == false)
            {
                renderedScore.IsGray = true;
                renderedScore.ColorSort = -1;
            }
            else if (criteria.Grading == GradingType.Mid)
            {
                // LeftValue is the target centre, MiddleValue the green half-width, and EndValue
                // the extra yellow band on each side. For example, centre 50 with MiddleValue 5
                // and EndValue 10 gives green 45..55, yellow 35..45 and 55..65, and red elsewhere.
                var mid = criteria.LeftValue;
                var midOffset = criteria.MiddleValue;
                var endOffset = criteria.EndValue;

                // Red is the default, and the checks below override it only when the value lies
                // inside a band.
                renderedScore.IsRed = true;
                renderedScore.ColorSort = 0;

                var midStart = mid - midOffset;
                var midEnd = mid + midOffset;

                var endStart = midStart - endOffset;
                var endEnd = midEnd + endOffset;

                if (scorePercent >= midStart && scorePercent <= midEnd)
                {
                    renderedScore.IsRed = false;
                    renderedScore.IsGreen = true;
                    renderedScore.ColorSort = 2;
                }

                if (scorePercent > midEnd && scorePercent <= endEnd)
                {
                    renderedScore.IsRed = false;
                    renderedScore.IsYellow = true;
                    renderedScore.ColorSort = 1;
                }

                if (scorePercent < midStart && scorePercent >= endStart)
                {
                    renderedScore.IsRed = false;
                    renderedScore.IsYellow = true;
                    renderedScore.ColorSort = 1;
                }
            }
            else if (criteria.Grading == GradingType.NonCompliant)
            {
                if (score.Raw != 0.0)
                {
                    renderedScore.IsRed = true;
                    renderedScore.ColorSort = 0;
                }
                else
                {
                    renderedScore.IsGreen = true;
                    renderedScore.ColorSort = 2;
                }
            }
            else if (criteria.Grading == GradingType.Informative)
            {
                // Informative scores carry no colour flag, and ColorSort keeps its default of 0.
                renderedScore.IsRed = false;
                renderedScore.IsYellow = false;
                renderedScore.IsGray = false;
                renderedScore.IsGreen = false;
            }
            else
            {
                // For Yes grading low is good: up to LeftValue is green, strictly between
                // LeftValue and MiddleValue is yellow, and the rest is red. For other grading the
                // same bands are reversed.
                if (scorePercent <= criteria.LeftValue)
                {
                    if (criteria.Grading == GradingType.Yes)
                    {
                        renderedScore.IsGreen = true;
                        renderedScore.ColorSort = 2;
                    }
                    else
                    {
                        renderedScore.IsRed = true;
                        renderedScore.ColorSort = 0;
                    }
                }
                else if ((scorePercent > criteria.LeftValue) && (scorePercent < criteria.MiddleValue))
                {
                    renderedScore.IsYellow = true;
                    renderedScore.ColorSort = 1;
                }
                else if (criteria.Grading == GradingType.Yes)
                {
                    renderedScore.IsRed = true;
                    renderedScore.ColorSort = 0;
                }
                else
                {
                    renderedScore.IsGreen = true;
                    renderedScore.ColorSort = 2;
                }
            }

            // With only two colours the yellow band folds into the neighbouring colour on the
            // LeftValue side: green for Yes grading, red otherwise. Mid grading keeps its yellow.
            if (criteria.ScoreColorCount == 2 && renderedScore.IsYellow && criteria.Grading != GradingType.Mid)
            {
                if (criteria.Grading == GradingType.Yes)
                {
                    renderedScore.IsYellow = false;
                    renderedScore.IsGreen = true;
                    renderedScore.ColorSort = 2;
                }
                else
                {
                    renderedScore.IsYellow = false;
                    renderedScore.IsRed = true;
                    renderedScore.ColorSort = 0;
                }
            }
        }
    }
}
