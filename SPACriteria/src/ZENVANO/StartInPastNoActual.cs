/*
 * Counts active non-summary tasks whose planned start is on or before the status date but that
 * have no actual start recorded. PerformCalculation resets the state, picks the status date for
 * each task, and marks matching tasks by UniqueID. The raw match count is the score. The getters
 * return the results of the latest run.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class StartInPastNoActual : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Start in Past With No Actual";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "A count of tasks that have a start date that have passed.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{910EC5C2-7F23-4403-9441-3429BE323BEC}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean retVal = true;

            // Resetting first keeps repeated runs from accumulating matches.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;
                DateTime statusDate;

                // A project with no status date, stored as DateTime.MinValue, falls back to
                // today's date at midnight. The choice depends only on the project, so every task
                // in a run is compared against the same date.
                statusDate = projectInformation.StatusDate == DateTime.MinValue ? DateTime.Today : projectInformation.StatusDate;

                // The comparison uses <=, so a task starting exactly at the status date counts.
                // Times are compared too: with the fallback to today, a task starting today at
                // 08:00 is later than today's midnight and is not counted. An ActualStart of
                // DateTime.MinValue means no actual start.
                if (!task.Summary && task.Start <= statusDate && task.ActualStart == DateTime.MinValue)                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

            }

            return retVal;
        }

        public float GetScore()
        {
            // Raw count as a float. For example, four overdue unstarted tasks give 4.0.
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
            // Count matches GetScore returning matchCount.
            return ScoreType.Count;
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        #endregion

        #region IPrivateFields

        /// <summary>
        /// PerformCalculation calls this first. It also clears the marked list that GetMarkedTasks
        /// hands out.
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
