/*
 * Measures what share of active tasks are milestones, as judged by CriteriaUtils.IsMilestoneTask.
 * Every active task, including summaries and finished ones, counts toward the total, so the score
 * is milestones divided by all active rows times 100. PerformCalculation clears the previous
 * results before its single pass. It records each milestone's UniqueID in markedTasks for
 * GetMarkedTasks to return.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    public class MilestoneTasks : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;
        float score = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Milestone Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "The schedule should be primarily made up of discrete tasks that have work associated with them. Summaries and Milestones are needed for reporting and program tracking but should not be the majority of the line items.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{8B0874BA-4695-4815-867D-43648423BEE7}";
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            // Without this reset the counts from an earlier run would be added to.
            Reset();

            CriteriaUtils criteriaUtils = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;

                if (criteriaUtils.IsMilestoneTask(task))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Counted after the milestone test and with no further filter, so the total
                // includes the milestones themselves and the score cannot exceed 100.
                totalCount++;
            }

            // With no active tasks, score keeps the 0 set by Reset, which avoids a division by
            // zero.
            if (totalCount > 0)
            {
                // For example, 4 milestones among 40 active tasks gives 4 / 40 * 100 = 10.0.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

            return retVal;
        }

        public float GetScore()
        {
            // Percentage from the last run, or 0 if nothing has run since Reset.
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

        /// <summary>
        /// Called by PerformCalculation first, so each run starts from zero.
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
                GradeType = GradingType.LeftRightMiddle,
                Left = 20,
                Middle = 5,
                Right = 8,
                ColorCount = 3
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            // Percentage, matching the ratio PerformCalculation stores in score.
            return ScoreType.PercentageOfTotal;
        }

        public string HelpFile
        {
            get { return "MilestonesCriteria.html"; }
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
