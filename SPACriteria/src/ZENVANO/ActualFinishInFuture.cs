/*
 * Counts non-summary tasks whose actual finish lies after the project's status date, or after
 * today when no status date is set. PerformCalculation resets state and then checks each active
 * task once. Every non-summary task adds to totalCount, and those with a future actual finish are
 * also marked. GetScore returns the raw matched count rather than a percentage of totalCount.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class ActualFinishInFuture : ISPACriteria
    {
        #region Private members
        // ============================================================
        // Private members
        // ------------------------------------------------------------
        private string lastError = "";
        private int matchCount = 0;
        private int totalCount = 0;
        private List<string> markedTasks = new List<string>();
        #endregion

        public string CriteriaName()
        {
            return "Actual Finish in the Future";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Actual dates must reflect when a task started and or completed. They should not be auto-generated and should not exist in the future. An actual finish date cannot be earlier than the actual start date for a task.\r\n\r\nTasks with start / finish dates in the future as a percentage of effort tasks";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{1CF944C3-D661-4386-A39B-F3208DF9F190}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();
            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    DateTime curActualFinish, dateToCheck;
                    curActualFinish = task.ActualFinish;
                    // DateTime.MinValue means no status date was set. DateTime.Today is midnight
                    // of the current local day, so any actual finish later today also counts as in
                    // the future.
                    dateToCheck = projectInformation.StatusDate == DateTime.MinValue ? DateTime.Today : projectInformation.StatusDate;
                    
                    // The test is strictly later, so a finish equal to the check date is not
                    // matched. A task with no actual finish holds DateTime.MinValue and is
                    // skipped. For example, a status date at midnight and an actual finish one day
                    // later is matched.
                    if (!task.Summary && curActualFinish != DateTime.MinValue && curActualFinish > dateToCheck)
                    {
                        matchCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                    // Summary tasks are left out of both counts, so every matched task is also in
                    // the total.
                    if (!task.Summary)
                    {
                        totalCount++;
                    }                    
                }
            }
            return success;
        }

        /// <summary>
        /// Returns the matched count as a float, not a ratio to totalCount, in line with
        /// CriteriaScoreType returning CriteriaScore.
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
            return markedTasks;
        }

        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        /// <summary>
        /// Accepts and discards any list, consistent with HasInputs returning false.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs) { }

        public ScoringStructure GetDefaultScoring()
        {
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


        #region private function implementation
        /// <summary>
        /// Clears the list instance previously handed out by GetMarkedTasks, so callers still
        /// holding it see it emptied.
        /// </summary>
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
        #endregion        
    }
}
