/*
 * Scores how many incomplete effort tasks last under 5 days, as a percentage of all incomplete
 * effort tasks. PerformCalculation first calls Reset, then walks the task list once, filling the
 * match and total counters and the list of marked task IDs. The getters only read those fields
 * back, so they hold meaningful values only after PerformCalculation has run. Day length comes
 * from the project's DayDuration, which is passed to both the effort check and the duration check.
 * Scoring defaults, help file and score type are fixed values, and there are no configurable
 * inputs.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// TaskCriteria for identifying Duration tasks that are &lt; 5 days
    /// </summary>
    public class Duration5Days : ISPACriteria
    {
        String lastError = "";

        /// <summary>
        /// Per-run counters written by PerformCalculation and read by GetMatched and GetTotal.
        /// matchCount can never exceed totalCount, because every task that matches also passes the
        /// total filter.
        /// </summary>
        int matchCount;
        int totalCount;
        /// <summary>
        /// A percentage from 0 to 100, left at 0 when totalCount is 0.
        /// </summary>
        float score;

        /// <summary>
        /// Holds the UniqueID of each matched task in list order. Reset clears this same list
        /// object and GetMarkedTasks returns it, so a caller holding it sees it emptied and
        /// refilled by the next run.
        /// </summary>
        List<String> markedTasks = new List<string>();

        #region ISPACriteria Members

        public string CriteriaName()
        {
            return "Duration < 5 Days";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string temp = "Task durations should generally be between 5 and 20 working days.\r\n\r\n";
            temp += "Too much detail can make the schedule unreadable, unmaintainable, and ultimately unusable as a management tool. Too little detail can make the schedule little more than window dressing. Sufficient detail must exist to clearly identify all the key deliverables and must contain enough information to know what state the project is in at any given point in time.\r\n\r\n";
            temp += "Industry consensus is that near term tasks should be a week to a month in length. When less than a week, you will spend more time maintaining and updating the schedule than is practical. When more than a month, you will not be able to get an accurate estimate of progress and forecasted completion dates.\r\n\r\n";
            temp += "Calculation is incomplete tasks with a duration of less than 5 days as a percentage of incomplete effort tasks.";

            return temp;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{42F6FE7C-37DA-484f-BAC5-705192CB8B21}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            // Reset runs first so that calling PerformCalculation again starts from zero instead
            // of adding to the previous counts and IDs.
            Reset();

            CriteriaUtils util = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                // Entries for which IsNullOrInactive is true add to neither count.
                if (!task.IsNullOrInactive())
                {
                    // The results are computed once and reused by both the match test and the total
                    // test below.
                    bool isComplete = util.IsCompleteTask(task);
                    bool isEffort = util.IsEffortTask(task, projectInformation.DayDuration);

                    // Matches incomplete effort tasks under 5 working days.
                    // DayDuration decides how long a day is.
                    if (util.DurationEvaluation(task, DurationUnits.Days, DurationEvaluator.LessThan, 5, projectInformation.DayDuration)
                        && isEffort
                        && !isComplete)
                    {
                        this.matchCount++;
                        // A task that appears twice in tasks is counted and marked twice.
                        this.markedTasks.Add(task.UniqueID);
                    }

                    // The denominator is incomplete effort tasks, the same filter as the numerator.
                    if (isEffort && !isComplete)
                    {
                        this.totalCount++;
                    }
                }
            }

            // With no incomplete effort tasks the score stays 0, which avoids dividing by zero.
            if (this.totalCount > 0)
            {
                // Example: 6 matches over 40 gives 15, which falls below the Left bound of 25.
                this.score = ((float)this.matchCount / this.totalCount) * 100;
            }

            // success is never set to false, so every run that completes returns true.
            return success;
        }

        public float GetScore()
        {
            return this.score;
        }

        public int GetMatched()
        {
            return this.matchCount;
        }

        public int GetTotal()
        {
            return this.totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            // Returns the live list rather than a copy.
            return this.markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();

            this.score = 0.0f;
            this.matchCount = 0;
            this.totalCount = 0;
        }

        public string LastError()
        {
            return this.lastError;
        }

        void ResetLastError()
        {
            lastError = "";
        }

        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            // Returns null rather than an empty list, which matches HasInputs returning false.
            return null;
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.AboveAndBelow,
                Left = 25,
                Middle = 35,
                Right = 0
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            // Efficiency, whereas the count-based criteria in the ZENVANO namespace report
            // ScoreType.Score.
            return ScoreType.Efficiency;
        }

        public string HelpFile
        {
            get { return "DurationTooShort.html"; }
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        public bool PublicCriteria
        {
            get
            {
                return true;
            }
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }
        #endregion
    }
}
