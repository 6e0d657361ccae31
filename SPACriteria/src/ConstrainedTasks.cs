/*
 * Scores a schedule by the share of open, non-summary tasks that CriteriaUtils.IsConstrainedTask
 * reports as constrained. PerformCalculation resets the counters, walks the task list once to fill
 * matchCount, totalCount and markedTasks, then derives the percentage score. The getters only read
 * what that pass left behind, so results stay in place until the next Reset or PerformCalculation.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Scores constrained tasks as a percentage of open non-summary tasks.
    /// </summary>
    public class ConstrainedTasks : ISPACriteria
    {
        #region Private members
        // ============================================================
        // Private members
        // ------------------------------------------------------------
        string lastError = "";
        /// <summary>
        /// Number of constrained open non-summary tasks; equals markedTasks.Count after a run,
        /// since each match adds exactly one id.
        /// </summary>
        int matchCount = 0;
        /// <summary>
        /// Number of open non-summary tasks, the denominator of the score.
        /// </summary>
        int totalCount = 0;
        float score;
        List<string> markedTasks = new List<string>();
        #endregion

        public string CriteriaName()
        {
            return "Tasks With Constrained Dates";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string s = "Tasks should rarely be artificially tied to dates. ";
            s = s + "Durations and/or Resources combined with schedule logic and work day calendars should determine schedule dates. ";
            s = s + "If a significant number of constrained dates are used, the schedule may not calculate the critical path and near critical paths correctly.\r\n\r\n";
            s = s + "Calculation is tasks with a constrained date as a percentage of total without an actual finish.";
            return s;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{128DA9D1-528B-49e5-87C8-F2891C7D391A}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Nothing sets this to false, so the method returns true unless an exception escapes.
            bool success = true;
            // Clears the previous run's counts and marks, so calling PerformCalculation twice does
            // not add the results together.
            Reset();

            // Supplies IsConstrainedTask, the only place that decides which constraint types count
            // as constrained.
            CriteriaUtils u = new CriteriaUtils();
            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    // Only open non-summary constrained tasks match, the same tasks the total counts.
                    if (u.IsConstrainedTask(task) && (task.ActualFinish == DateTime.MinValue) && (task.Summary == false))
                    {
                        matchCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                    // An unset actual finish (DateTime.MinValue) marks the task as open.
                    if ((task.ActualFinish == DateTime.MinValue) && (task.Summary == false))
                    {
                        totalCount++;
                    }
                } 
            }
            // With no open non-summary tasks the score stays at 0. For example, 4 constrained
            // tasks among 100 open tasks gives 4.
            if (totalCount > 0)
            {
                // Each match also meets the total condition, so matchCount is at most totalCount
                // and the score lies between 0 and 100. The float casts stop integer division: 3
                // matches out of 40 gives 7.5 instead of 0.
                score = ((float)matchCount / ((float)totalCount)) * 100;
            }
            return success;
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
            // Returns the internal list itself, not a copy, so its contents change when Reset or
            // the next PerformCalculation runs.
            return markedTasks;
        }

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
            // Returns null rather than an empty list; HasInputs returns false, so there is nothing
            // to read.
            return null;
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            // A new ScoringStructure is built on each call, so a caller may change the returned
            // defaults without affecting later calls.
            ScoringStructure ss = new ScoringStructure()
            {
                GradeType = GradingType.LessThan,
                Left = 5,
                Middle = 10,
                Right = 0,
                ColorCount = 3
            };
            return ss;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            // GetScore yields a percentage for this criterion, not a raw count.
            return ScoreType.ScorePercentage;
        }

        public string HelpFile
        {
            get { return "ConstrainedDates.html"; }
        }

        public bool IsGeneric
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
    }
}
