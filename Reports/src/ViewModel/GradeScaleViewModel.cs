/*
 * Holds an ordered list of letter grades and keeps neighbouring bounds consistent when one grade's
 * lower bound is edited. The list comes either from copies of a caller's grades or from a default
 * scale ordered from highest to lowest. RecalulateRanges relies on that order: the entry before a
 * grade is the higher one, and the entry after it is the lower one.
 */
using System.Collections.Generic;
using System.Linq;
using SPAInternal;
using SPAInternal.Objects;

namespace Reports.ViewModel
{
    public class GradeScaleViewModel
    {
		/// <summary>
		/// Set for the length of a RecalulateRanges call so that a nested call made during it
		/// returns without changing anything.
		/// </summary>
		bool recalculating = false;

		public List<LetterGrade> Grades { get; private set; }

		/// <summary>
		/// Clamps newValue so it stays at least 1.0 below the higher grade's lower bound and at
		/// least 1.0 above the lower grade's lower bound. It then sets the lower grade's upper
		/// bound 0.1 below newValue. For example, on the default scale, setting "A" to 98 gives 96
		/// (A+ starts at 97), so A- gets an upper bound of 95.9. A grade that is not found in
		/// Grades changes nothing.
		/// </summary>
		public void RecalulateRanges(LetterGrade grade, double newValue)
		{
			if (recalculating)
				return;

			recalculating = true;

			for (int i = 0; i < Grades.Count; i++)
			{
				if (grade == Grades[i])
				{
					if (i > 0)
					{
						LetterGrade previous = Grades[i - 1];
						if (newValue >= previous.LowerValue)
							newValue = previous.LowerValue - 1.0;
					}

					if (i < Grades.Count - 1)
					{
						LetterGrade next = Grades[i + 1];
						if (newValue <= next.LowerValue)
							newValue = next.LowerValue + 1.0;
						next.UpperValue = newValue - 0.1;
					}

					grade.LowerValue = newValue;
				}
			}

			recalculating = false;
		}

        /// <summary>
        /// Edits copies of the grades, so the caller's scale changes only if it takes Grades back.
        /// </summary>
        public GradeScaleViewModel(List<LetterGrade> grades)
        {
            // The copies keep the caller's order, which RecalulateRanges uses to find each grade's
            // neighbours. A null list makes Select throw.
            this.Grades = grades.Select(g => new LetterGrade { GradeLetter = g.GradeLetter, LowerValue = g.LowerValue, UpperValue = g.UpperValue }).ToList();
        }

        public GradeScaleViewModel()
        {
			// Each upper bound sits 0.1 below the lower bound of the grade above it, the same gap
			// RecalulateRanges keeps.
			Grades = new List<LetterGrade>
				{
					new LetterGrade
						{
							GradeLetter = "A+",
							LowerValue = 97,
							UpperValue = 100
						},
					new LetterGrade
						{
							GradeLetter = "A",
							LowerValue = 93,
							UpperValue = 96.9,
						},
					new LetterGrade
						{
							GradeLetter = "A-",
							LowerValue = 90,
							UpperValue = 92.9
						},
					new LetterGrade
						{
							GradeLetter = "B+",
							LowerValue = 87,
							UpperValue = 89.9
						},
					new LetterGrade
						{
							GradeLetter = "B",
							LowerValue = 83,
							UpperValue = 86.9
						},
					new LetterGrade
						{
							GradeLetter = "B-",
							LowerValue = 80,
							UpperValue = 82.9
						},
					new LetterGrade
						{
							GradeLetter = "C+",
							LowerValue = 77,
							UpperValue = 79.9
						},
					new LetterGrade
						{
							GradeLetter = "C",
							LowerValue = 73,
							UpperValue = 76.9
						},
					new LetterGrade
						{
							GradeLetter = "C-",
							LowerValue = 70,
							UpperValue = 72.9
						},
					new LetterGrade
						{
							GradeLetter = "D+",
							LowerValue = 67,
							UpperValue = 69.9
						},
					new LetterGrade
						{
							GradeLetter = "D",
							LowerValue = 63,
							UpperValue = 66.9
						},
					new LetterGrade
						{
							GradeLetter = "D-",
							LowerValue = 60,
							UpperValue = 62.9
						},
					new LetterGrade
						{
							GradeLetter = "F",
							LowerValue = 0,
							UpperValue = 59.9
						}
				};
        }
    }
}
