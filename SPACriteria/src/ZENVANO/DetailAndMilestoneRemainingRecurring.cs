/*
 * Counts active non-summary tasks that are recurring and below 100 percent complete, and reports
 * that count directly as the score. PerformCalculation resets the state and makes a single pass
 * over the list. It marks each match's UniqueID and counts every active task toward the total. No
 * percentage is computed. GetScore and GetMatched both return the match count from the last run.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class DetailAndMilestoneRemainingRecurring : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Detail and Milestone Tasks Remaining With Recurring";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{418324B0-6011-4E60-8F99-F8E6AEE628C7}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean retVal = true;

            // Resetting first keeps a second run from adding to the first run's counts.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;
                // Only summaries are excluded, so milestones qualify as well. A recurring task at
                // exactly 100 percent is skipped, while one at 99 is counted.
                if (!task.Summary && task.PercentComplete < 100 && task.Recurring )
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Every active task counts toward the total, whether it matched or not.
                totalCount++;
            }

            return retVal;
        }

        public float GetScore()
        {
            // Raw count as a float. For example, three open recurring tasks give 3.0.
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
        /// Called by PerformCalculation before each pass, and also usable on its own.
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
