using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SPAInternal.Objects
{
    /// <summary>
    /// How a report's overall score is computed and shown. OverallScorecard keeps one per report
    /// id in OverallScoreSettings.xml.
    /// </summary>
    public class OverallScoreSetup
    {
        public string ReportId { get; set; }

        /// <summary>
        /// True weights each score by its colour (green 3, yellow 2, red 1); false by the
        /// criterion's own weight.
        /// </summary>
        public bool WeightByColor { get; set; }

        /// <summary>
        /// True shows the overall score as a percentage of the perfect score; false as points.
        /// </summary>
        public bool DisplayNormalized { get; set; }

        /// <summary>
        /// Bands from the highest grade to the lowest; null or empty when no letter grade is used.
        /// </summary>
        public List<LetterGrade> GradeScale { get; set; }

        /// <summary>
        /// A letter grade is shown once a grade scale has been set.
        /// </summary>
        [XmlIgnore]
        public bool DoLetterGrade
        {
            get { return GradeScale != null && GradeScale.Count > 0; }
        }

        /// <summary>
        /// The letter of the highest band whose lower value the score reaches, so a score falling
        /// between two bands takes the lower one; empty when no band fits.
        /// </summary>
        public string GetLetterGrade(double normalizedScore)
        {
            if (!DoLetterGrade)
            {
                return string.Empty;
            }
            LetterGrade grade = GradeScale.OrderByDescending(p => p.LowerValue).FirstOrDefault(p => normalizedScore >= p.LowerValue);
            return grade == null ? string.Empty : grade.GradeLetter;
        }

        /// <summary>
        /// Sets the usual scale: A+ from 97, A from 93, A- from 90, and so on in steps of 3 and 4
        /// down to D- from 60; F below 60. Each band ends 0.1 below the band above it.
        /// </summary>
        public void GenerateDefaultGradeRanges()
        {
            string[] letters = { "A+", "A", "A-", "B+", "B", "B-", "C+", "C", "C-", "D+", "D", "D-", "F" };
            double[] lowerValues = { 97, 93, 90, 87, 83, 80, 77, 73, 70, 67, 63, 60, 0 };
            GradeScale = new List<LetterGrade>();
            for (int i = 0; i < letters.Length; i++)
            {
                GradeScale.Add(new LetterGrade
                {
                    GradeLetter = letters[i],
                    LowerValue = lowerValues[i],
                    UpperValue = i == 0 ? 100 : lowerValues[i - 1] - 0.1
                });
            }
        }
    }
}
