/*
 * PerformCalculation clears the previous results, then makes one pass over the task list and skips
 * blank or inactive entries. It marks each task that ZENVANOUtils flags and counts every remaining
 * task toward the total. No percentage is kept: GetScore and GetMatched both return matchCount,
 * and GetTotal gives the number of active tasks seen. The results persist until the next
 * PerformCalculation or Reset.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Counts active tasks that the shared ZENVANO test treats as critical. The score is the raw count.
    /// </summary>
    public class CriticalCriteria : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Critical Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Scheduling software should be used to identify the critical path, which represents the chain of dependent activities with the longest total duration. Identifying a project’s critical path is necessary to examine the effects of any activity slipping along this path. Potential problems along or near the critical path should also be identified and reflected in scheduling the duration of high-risk activities.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{CEAD17EF-E90C-442E-9B54-F15E9C8346FD}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean retVal = true;

            // Reset first so repeated calls do not accumulate counts or marked IDs.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;

                // The critical test is delegated to ZENVANOUtils so that all ZENVANO checks share one
                // definition. Summaries are not excluded here.
                if (ZENVANOUtils.IsZENVANOCritical(task))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Every active task counts, matched or not, so GetTotal equals the number of
                // active tasks in the last run.
                totalCount++;
            }

            return retVal;
        }

        public float GetScore()
        {
            // Returned as a float only for the interface. For example, 7 flagged tasks give a
            // score of 7.0.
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

        /// <summary>
        /// Count-based default thresholds, the same as the other ZENVANO count checks.
        /// </summary>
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
            // Count matches GetScore returning matchCount rather than a ratio.
            return ScoreType.Count;
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        #endregion

        #region IPrivateFields

        /// <summary>
        /// Public so callers can clear the results directly. PerformCalculation also calls it at
        /// its start.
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
