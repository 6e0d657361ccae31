/*
 * Counts active tasks that CriteriaUtils.IsSummariesWithResources flags. Separately, it counts the
 * active tasks that CriteriaUtils.IsEffortTask accepts for the project's day duration.
 * PerformCalculation resets the last run first, then a single pass updates both counters and the
 * marked UniqueID list, which callers read back through the getters. No percentage is computed, so
 * GetScore carries the raw match count.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Checks each task to alert user of summary tasks with resources.
    /// </summary>
    public class SummaryResourceTasks : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Summary Tasks With Resources";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string description = "As a general rule, summary tasks should not have resources assigned to them. They are strictly an outlining or rolling up feature and should not drive schedule dates or resource loading.\r\n\r\n";
            description += "There may be instances when it is acceptable to assign resources to summary tasks instead of detail tasks. This is acceptable as long as resources are not loaded at both levels where they would be double counted.\r\n\r\n";
            description += "The calculation is tasks with summary resources as a percentage of effort tasks.";

            return description;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{0EB8EC48-5FDF-4373-B22E-D6B14800C4AB}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true; //if something exceptional happens with your criteria, set this to false

            Reset();

            CriteriaUtils utils = new SPACommon.CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }
                // The two tests are independent: a flagged task is matched whether or not
                // IsEffortTask also accepts it.
                if (utils.IsSummariesWithResources(task))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                // DayDuration is passed through so IsEffortTask can judge each task against the
                // project's working-day length. This total is exposed only through GetTotal.
                if (utils.IsEffortTask(task, projectInformation.DayDuration))
                {
                    totalCount++;
                }
            }

            return success;
        }

        public float GetScore()
        {
            // Returns the raw match count as a float. For example, 3 flagged summaries score 3
            // whatever the effort-task total is.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal() { return totalCount; }

        public List<string> GetMarkedTasks()
        {
            // Returns the same list instance every time, and Reset clears it in place at the next
            // calculation.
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
            return new ScoringStructure() { GradeType = GradingType.Percent, Left = 0, Middle = 1, Right = 0 };
        }

        public string AdditionalInformation()
        {

            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Quality;
        }
        
        public string HelpFile
        {
            get
            {
                return "SummaryTasksWithResources.html";
            }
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

        #endregion
        
    }
}
