/*
 * Finds active tasks whose predecessor text contains a plus or minus sign, marks them by UniqueID,
 * and stores their share of all active tasks as a percentage in score. PerformCalculation resets
 * everything before its single pass. GetScore then returns that percentage until the next run or
 * Reset.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class TasksWithPredsLeads : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;
        float score = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Tasks With Predecessors Containing Leads or Lags";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Tasks with predecessors containing leads or lags. Leads and lags can be eliminated through additional tasks or improved logic.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{0B30439D-5471-468B-B2CA-C2BC3E888FBA}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean retVal = true;

            // Reset first so a repeated call starts from zero counts and an empty marked list.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // Blank rows and inactive tasks are left out. The test is a text search on the
                // predecessor string, so any '+' or '-' in it matches.
                if (task.IsNullOrInactive()) continue;
                // Predecessors must be non-null for an active task, because calling Contains on a
                // null string throws and ends the whole run.
                if (task.Predecessors.Contains("+") || task.Predecessors.Contains("-"))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Every active task counts toward the total, including summaries.
                totalCount++;
            }
            // With no active tasks, score stays at the 0 set by Reset instead of dividing by zero.
            if (totalCount > 0)
            {
                // Every match is also counted in the total, so the result stays within 0 to 100.
                // For example, 3 of 60 active tasks gives 5.0.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

            return retVal;
        }

        public float GetScore()
        {
            // Percentage from the last run, not the raw match count.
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
        public void SetInputs(List<CriteriaInput> inputs)
        {

        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.GreenRedColors,
                Left = 15,
                Middle = 25,
                Right = 0,
                ColorCount = 2
            };
        }

        public String AdditionalInformation()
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
            return ScoreType.Count;
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        #endregion

        #region IPrivateFields

        /// <summary>
        /// Clears score along with the counters, so a run over an empty list reports 0.
        /// </summary>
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

        #endregion
    }
}
