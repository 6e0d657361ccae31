/*
 * Computes the Schedule Performance Index as total BCWP divided by total BCWS across active tasks
 * that are neither summaries nor milestones. PerformCalculation resets the shared totals and
 * counters and accumulates both earned-value figures per task. It marks each task whose two
 * figures differ, in either direction. It takes no inputs and never returns false, and the score
 * stays 0 when the planned total is not positive.
 */
using SPACommon;
using System.Collections.Generic;

namespace SPACriteria
{
    public class SchedulePerformanceIndex : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private int totalCount = 0;
        private double numeratorTotal = 0;
        private double denominatorTotal = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public SchedulePerformanceIndex()
        {
        }

        public string CriteriaName()
        {
            return "Schedule Performance Index";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "The SPI (Schedule Performance Index) is an Earned Value measure that indicates whether a project is ahead of or behind schedule.  If the value is less than 1.0, the project is behind schedule.  If the value is over 1.0, the project is ahead of schedule.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{EF5E8FF5-0B33-430f-A5BD-AA07E3C2D237}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            Reset();

            CriteriaUtils utils = new CriteriaUtils();
            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                    continue;

                bool isSummary = t.Summary;
                bool isMilestone = utils.IsMilestoneTask(t);
                if (!isSummary && !isMilestone)
                {
                    double bcwp = t.BCWP;
                    double bcws = t.BCWS;
                    // Summing before dividing weights each task by its planned value, rather than
                    // averaging per-task ratios.
                    numeratorTotal += bcwp;
                    denominatorTotal += bcws;
                    totalCount++;

                    // This is an exact floating-point inequality, so any difference, ahead or
                    // behind, marks the task. A task with both values equal, including both zero,
                    // is not marked.
                    if (bcwp != bcws)
                    {
                        matchCount++;
                        markedTasks.Add(t.UniqueID);
                    }
                }
            }

            // Example: one task with BCWP 80 and BCWS 100 and another with 50 and 50 give 130 /
            // 150, about 0.867, and only the first is marked.
            if (denominatorTotal > 0)
                score = (float)(numeratorTotal / denominatorTotal);

            return retVal;
        }

        public float GetScore()
        {
            return score;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        /// <summary>
        /// The total is the number of tasks considered, not only those with a difference.
        /// </summary>
        public int GetTotal()
        {
            return totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            numeratorTotal = 0;
            denominatorTotal = 0;
            score = 0;
            matchCount = 0;
            totalCount = 0;
        }

        public string LastError()
        {
            return lastError;
        }

        private void ResetLastError()
        {
            lastError = "";
        }

        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        /// <summary>
        /// Uses two-colour grading, with the threshold at 0.95 on a displayed scale from 0 to 1.5.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure ()
            {
                GradeType = GradingType.GreaterThanEquals,
                Left = 0,
                Middle = .95,
                Right = 0,
                ScaleLeft = 0,
                ScaleRight = 1.5,
                ColorCount = 2
            };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { get { return "SPI.html"; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.GenericFraction;
        }

        public bool IsGeneric { get { return false; } }

        public bool PublicCriteria { get { return true; } }
    }
}
