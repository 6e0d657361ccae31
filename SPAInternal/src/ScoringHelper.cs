using System.Drawing;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Colour and value of a score as the scorecard grades it, for the file renderers.
    /// </summary>
    public class ScoringHelper
    {
        /// <summary>
        /// Green, Yellow, Red or Gray as RenderedScore grades the score; White for a score that
        /// carries no colour (informative criteria).
        /// </summary>
        public static Color GetScoreColor(Criteria criteria, Score score)
        {
            RenderedScore renderedScore = RenderedScore.FromScoreAndCriteria(score, criteria, 0, null, false);
            if (renderedScore.IsGray)
            {
                return Color.Gray;
            }
            if (renderedScore.IsGreen)
            {
                return Color.Green;
            }
            if (renderedScore.IsYellow)
            {
                return Color.Yellow;
            }
            if (renderedScore.IsRed)
            {
                return Color.Red;
            }
            return Color.White;
        }

        /// <summary>
        /// The value the grading reads: the matched count for Count scores, the raw value for
        /// Weighted scores, otherwise the percentage.
        /// </summary>
        public static double GetScoringValue(Criteria criteria, Score score)
        {
            switch (criteria.ScoreType)
            {
                case ScoreType.Count:
                    return score.Matched;
                case ScoreType.Weighted:
                    return score.Raw;
                default:
                    return score.Percent;
            }
        }
    }
}
