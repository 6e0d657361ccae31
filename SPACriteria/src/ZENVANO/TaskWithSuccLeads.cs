/*
 * Finds tasks whose Successors text contains a plus or minus sign and reports them as a share of
 * all active tasks. PerformCalculation clears the counters through Reset, scans the list once to
 * fill matchCount, totalCount and markedTasks, then computes the percentage into score. GetScore
 * returns that stored percentage, while GetMatched and GetTotal expose the raw counts behind it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Flags tasks whose successor text contains a plus or minus sign, which is read as a lead or
    /// lag.
    /// </summary>
    public class TaskWithSuccLeads : ISPACriteria
    {
        #region Private members
        // ============================================================
        // Private members
        // ------------------------------------------------------------
        private string lastError = "";
        private int matchCount = 0;
        private int totalCount = 0;
        private float score;
        private List<string> markedTasks = new List<string>();
        #endregion

        public string CriteriaName()
        {
            return "Tasks With Successors Containing Leads or Lags";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Tasks with successors containing leads or lags. Leads and lags can be eliminated through additional tasks or improved logic.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{CA9DA252-EB73-4A4E-AD90-9909CE96DD58}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Nothing sets this to false, so the method returns true unless an exception escapes.
            bool success = true;
            // Starts each run from empty counts and marks so repeated calls do not accumulate.
            Reset();
            
            // Blank rows and inactive tasks are left out; no summary filter is applied, so every
            // active task in the list adds to the total.
            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive()) continue;
                // A plain substring test is used, so each task is matched at most once, however
                // many of its links carry a sign.
                if (task.Successors.Contains("+") || task.Successors.Contains("-"))
                {
                    // The string is not parsed into links, so any plus or minus anywhere in the
                    // text counts as a match.
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                totalCount++;
            }
            // For example, 9 flagged tasks among 60 gives 9 / 60 * 100 = 15.
            if (totalCount > 0)
            {
                // Matches are drawn from the same tasks as the total, so the percentage is between
                // 0 and 100. The float casts stop integer division, so 1 match among 3 tasks gives
                // about 33.3 rather than 0.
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
            // Returns the live internal list, so its contents change on the next Reset or
            // PerformCalculation.
            return markedTasks;
        }

        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            // Returns null, matching HasInputs returning false.
            return null;
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        public void SetInputs(List<CriteriaInput> inputs) { }

        public ScoringStructure GetDefaultScoring()
        {
            // Builds a new ScoringStructure each time, so a caller's changes do not affect later
            // defaults.
            ScoringStructure ss = new ScoringStructure()
            {
                GradeType = GradingType.Between,
                Left = 15,
                Middle = 25,
                Right = 0,
                ColorCount = 2
            };
            return ss;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData 
        { 
            get { return ""; }
        }

        public string HelpFile
        {
            // No help page is named for this criterion.
            get { return ""; }
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.CriteriaScore;
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            matchCount = 0;
            totalCount = 0;

        }
        private void ResetLastError()
        {
            lastError = "";
        }
        #region private function implementation
        #endregion
    }
}
