/*
 * Reports effort tasks as a percentage of every active task in the list. PerformCalculation resets
 * the counters and the marked list. It then asks CriteriaUtils whether each active task is an
 * effort task, given the project's day length, and divides the matches by the number of active
 * tasks. The getters return the results of the latest call.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    public class EffortTasks : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Effort Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Effort tasks as a percentage of all tasks.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{149F7574-DCC0-4ad6-9F18-60E423FCD047}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            Reset();

            CriteriaUtils utils = new CriteriaUtils();
            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                    continue;

                // Summaries and milestones are not filtered out, so they count toward the total,
                // and they count as matches if CriteriaUtils classes them as effort.
                if (utils.IsEffortTask(t, projectInformation.DayDuration))
                {
                    matchCount++;
                    markedTasks.Add(t.UniqueID);
                }
                // The total grows for every active task, matched or not.
                totalCount++;
            }

            // Example: 30 effort tasks among 120 active tasks give 30 / 120 * 100 = 25. An empty
            // or fully inactive list leaves the score at 0.
            if(totalCount > 0)
                score = ((float)matchCount / totalCount) * 100;

            return retVal;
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

        /// <summary>
        /// Grades with less-than-or-equal against percentage thresholds, in three colours.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure()
            {
                GradeType = GradingType.LessThanEquals,
                Left = 80,
                Middle = 12,
                Right = 4,
                ColorCount = 3
            };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { 
            get 
            {
                return "EffortTasks.html"; 
            } 
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Percentage;
        }

        public bool IsGeneric { get { return false; } }

        public bool PublicCriteria { get { return true; } }
    }
}
