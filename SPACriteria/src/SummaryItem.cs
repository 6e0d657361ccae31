/*
 * Measures how much of the schedule is summary rows. Every active task is counted, summaries are
 * also counted and marked, and the score is their percentage of the total. PerformCalculation is
 * the only method that fills the counters; Reset clears them, and the getters return whatever the
 * last run left.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Scores summary tasks as a percentage of all active tasks.
    /// </summary>
    public class SummaryItem : SPACommon.ISPACriteria
    {
        #region Private members
        string lastError = "";
        int matchCount = 0;
        int totalCount = 0;
        float score;
        List<string> markedTasks = new List<string>();
        #endregion

        public string CriteriaName()
        {
            return "Summary Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string s = "The schedule should be primarily made up of discrete tasks that have work ";
            s = s + "associated with them.\r\n";
            s = s + "Summaries are needed for reporting and program tracking but should not be ";
            s = s + "the majority of the line items.";
            return s;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{6748BDF1-B90C-43ad-9423-A4C81B3E957F}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<SPACommon.IBelrovelTask> tasks, SPACommon.ProjectInformation projectInformation)
        {
            // Never set to false, so the method reports success unless an exception escapes.
            bool success = true;
            // Reset runs first so that repeated calls start from zero instead of adding to the
            // earlier counts.
            Reset();            
            foreach (SPACommon.IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    // Only summary tasks are matched and marked; every active task, summary or
                    // not, adds to the total.
                    if (task.Summary)
                    {
                        matchCount++;
                        // markedTasks.Count always equals matchCount after a run, since each match
                        // adds exactly one id.
                        markedTasks.Add(task.UniqueID);
                    }
                    // Summaries count in the total too, so the score is summaries over every
                    // active line item.
                    totalCount++;
                }
            }
            // With no active tasks the score stays at the 0 set by Reset, and no division by zero
            // happens. For example, 30 summaries among 150 tasks gives 30 / 150 * 100 = 20.
            if (totalCount > 0)
            {
                // Matches are a subset of the total, so the result lies between 0 and 100. It
                // reaches 100 only when every active task is a summary.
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
            // Hands out the internal list, not a copy, so the next Reset or PerformCalculation
            // clears what a caller holds.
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
        private void ResetLastError()
        {
            lastError = "";
        }

        public bool HasInputs()
        {
            return false;
        }

        public List<SPACommon.CriteriaInput> GetInputs()
        {
            // Returns null, consistent with HasInputs returning false.
            return null;
        }

        public void SetInputs(List<SPACommon.CriteriaInput> inputs)
        {
        }

        public SPACommon.ScoringStructure GetDefaultScoring()
        {
            // A fresh ScoringStructure is returned on each call, so changes made by a caller do
            // not leak into later defaults.
            SPACommon.ScoringStructure ss = new SPACommon.ScoringStructure()
            {
                GradeType = SPACommon.GradingType.Range,
                Left = 20,
                Middle = 7,
                Right = 6,
                ColorCount = 3
            };
            return ss;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            // The value from GetScore is a percentage for this criterion.
            return SPACommon.ScoreType.ScorePercentage;
        }

        public string HelpFile
        {
            get { return "SummaryTasksCriteria.html"; }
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
