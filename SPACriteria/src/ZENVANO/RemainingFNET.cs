/*
 * Counts remaining tasks that carry a Finish No Earlier Than constraint and reports that count as
 * the score. A single pass in PerformCalculation fills matchCount, totalCount and markedTasks
 * after Reset clears them, and the getters then read these fields. There is no score field:
 * GetScore returns matchCount directly.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Counts remaining non-summary tasks that carry a Finish No Earlier Than constraint. The score
    /// is the raw count.
    /// </summary>
    public class RemainingFNET : ISPACriteria
    {
        #region Private members
        // ============================================================
        // Private members
        // ------------------------------------------------------------
        private string lastError = "";
        private int matchCount = 0;
        /// <summary>
        /// Includes summary tasks and completed tasks, so it is wider than the pool the matches
        /// come from. It is reported through GetTotal but plays no part in the score.
        /// </summary>
        private int totalCount = 0;
        private List<string> markedTasks = new List<string>();
        #endregion

        public string CriteriaName()
        {
            return "Remaining Tasks with FNET Constraints";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies remaining tasks that have 'Finish No Earlier Than' constraints.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{7B2DD146-97DE-4050-8B21-5F2F64F8B3FB}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Never set to false, so the method returns true unless an exception escapes.
            bool success = true;
            // Clears earlier counts and marks so a second run does not add to the first.
            Reset();
            
            foreach (IBelrovelTask task in tasks)
            {
                // Tasks for which IsNullOrInactive is true are skipped before any other property
                // is read, and they add to neither count.
                if (task.IsNullOrInactive())
                {
                    continue;
                }

                // A task counts as remaining when PercentComplete is below 100. Tasks at 100 and
                // summary tasks never match.
                if (task.ConstraintType == ConstraintType.FinishNoEarlierThan && !task.Summary && task.PercentComplete < 100)
                {
                    // A task at 99 percent still matches; one at 100 or more does not.
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                // Only blank rows and inactive tasks are left out of the total, so summary tasks are
                // included as well.
                totalCount++;
            }
            return success;
        }

        /// <summary>
        /// The match count is returned as the score. For example, 5 flagged tasks scores 5 whatever
        /// the size of the schedule.
        /// </summary>
        public float GetScore()
        {
            return matchCount;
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
            // Returns the internal list rather than a copy; Reset empties it in place.
            return markedTasks;
        }

        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            // Returns null, in line with HasInputs returning false.
            return null;
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        public void SetInputs(List<CriteriaInput> inputs) { }

        public ScoringStructure GetDefaultScoring()
        {
            // A new ScoringStructure is built per call, so callers can adjust it freely.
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
            // Marks the score as a raw criteria score rather than a percentage, consistent with
            // GetScore returning matchCount.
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
