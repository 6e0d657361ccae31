/*
 * Counts active tasks whose actual finish date falls before their actual start date, as judged by
 * CriteriaUtils, and reports that count as the score. PerformCalculation resets the state and
 * walks the list once. During the pass it marks each matching task's UniqueID and counts effort
 * tasks toward the total. The getters return the results of the latest run.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    public class FinishBeforeStartTasks : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;
        float score = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Actual Finish Before Actual Start";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "An actual finish date should never be before an actual start date.\r\n\r\nCalculation is tasks with actual finish dates before the actual start dates as a percentage of effort tasks.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{412F29BA-5A84-48e0-8717-0EBD2BECE04F}";
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            // Resetting first means repeated runs do not accumulate matches or marked IDs.
            Reset();

            CriteriaUtils criteriaUtils = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;

                // The date check and the effort check below are evaluated independently for every
                // active task.
                if (criteriaUtils.IsActualFinishBeforeStart(task))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Every active effort task counts toward the total, finished or not. This differs
                // from the duration check, which counts only incomplete ones.
                if (criteriaUtils.IsEffortTask(task, projectInformation.DayDuration))
                    totalCount++;
            }

            if (totalCount > 0)
            {
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the raw number of matched tasks, in line with CriteriaScoreType returning Count.
        /// For example, two tasks with reversed actual dates give a score of 2.0 whatever the
        /// total.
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

        /// <summary>
        /// PerformCalculation calls this first. It can also be called on its own to empty the
        /// results.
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
                GradeType = GradingType.ZeroOneTwo,
                Left = 0,
                Middle = 1,
                Right = 0
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            // Count tells the caller to treat GetScore as a number of tasks, not a ratio.
            return ScoreType.Count;
        }

        public string HelpFile
        {
            get { return "ActualFinishBeforeActualStart.html"; }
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
