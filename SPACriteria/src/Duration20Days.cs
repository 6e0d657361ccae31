/*
 * Scores a schedule by how many unfinished tasks that are neither milestones nor summaries run
 * longer than 20 days, as a percentage of unfinished effort tasks. PerformCalculation resets the
 * counters, walks the task list once, and fills matchCount, totalCount, the marked task IDs and
 * score. The getters only read those fields, so they reflect the most recent run. The duration,
 * milestone, completion and effort tests all come from CriteriaUtils, and the project's day length
 * is passed in so durations can be compared in days.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    public class Duration20Days : ISPACriteria
    {
        String lastError = "";

        /// <summary>
        /// UniqueIDs of matched tasks, in list order. GetMarkedTasks returns this same list
        /// instance, and Reset clears it in place, so a caller that keeps the reference sees it
        /// emptied and refilled on the next run.
        /// </summary>
        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;
        /// <summary>
        /// Stays 0 when nothing counts toward the total, so an empty or fully finished schedule
        /// scores 0 instead of dividing by zero.
        /// </summary>
        float score = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Duration > 20 Days";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            String retVal = "Task durations should generally be between 5 and 20 working days.\r\n\r\n";
            retVal += "Too much detail can make the schedule unreadable, unmaintainable, and ultimately unusable as a management tool. Too little detail can make the schedule little more than window dressing. Sufficient detail must exist to clearly identify all the key deliverables and must contain enough information to know what state the project is in at any given point in time.\r\n\r\n";
            retVal += "Industry consensus is that near term tasks should be a week to a month in length. When less than a week, you will spend more time maintaining and updating the schedule than is practical. When more than a month, you will not be able to get an accurate estimate of progress and forecasted completion dates.\r\n\r\n";
            retVal += "Calculation is incomplete tasks with a duration of greater than 20 days as a percentage of incomplete effort tasks.";

            return retVal;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{5C42D6CE-7539-42c1-BE17-E34C45497130}";
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;
            CriteriaUtils utils = new CriteriaUtils();

            // Clearing first keeps a repeated call from adding to the counts and marked IDs of the
            // previous run.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;

                // Evaluated once and shared by the numerator and denominator tests, so both see
                // the same completion state for the task.
                bool complete = utils.IsCompleteTask(task);

                // A task is marked only when it exceeds 20 days at the project's day length and is
                // not a milestone, a summary or complete. The denominator test below is evaluated
                // separately for every active task.
                if (utils.DurationEvaluation(task, DurationUnits.days, DurationEvaluator.Greater, 20, projectInformation.DayDuration) &&
                    (!utils.IsMilestoneTask(task) && !task.Summary && !complete))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // The denominator is incomplete effort tasks. Finished work is left out of both
                // sides of the ratio.
                if (utils.IsEffortTask(task, projectInformation.DayDuration) && !complete)
                    totalCount++;
            }

            if (totalCount > 0)
            {
                // The float casts keep integer division from truncating the ratio. For example, 3
                // long tasks among 12 incomplete effort tasks gives 3 / 12 * 100 = 25.0.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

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

        public int GetTotal()
        {
            return totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

        /// <summary>
        /// PerformCalculation calls this at its start, so callers need not call it before a run.
        /// </summary>
        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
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

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure 
            { 
                GradeType = GradingType.LeftRightMinus,
                Left = 5,
                Middle = 10,
                Right = 0
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            // Percentage, matching the ratio PerformCalculation stores in score and GetScore
            // returns.
            return ScoreType.PercentageOfTotal;
        }

        public string HelpFile
        {
            get { return "DurationTooLong.html"; }
        }

        public Boolean IsGeneric
        {
            get { return false; }
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        #endregion
    }
}
