/*
 * Counts active, non-summary tasks that are less than 100 percent complete and not recurring, and
 * marks each one by UniqueID. PerformCalculation resets state, then walks the list once. The total
 * counts every active task, summary tasks included, so matched and total are drawn from different
 * groups of tasks. GetScore returns the raw match count.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class DetailAndMilestoneRemainingNotRecurring : ISPACriteria
    {
        #region member variables
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        private int matchCount = 0;
        private int totalCount = 0;
        #endregion member variables


        public string CriteriaName()
        {
            return "Detail and Milestone Tasks Remaining Without Recurring";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            // The description is empty, so callers that display it show nothing for this
            // criterion.
            return "";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{A38C2CA5-7B55-4377-AC7A-100E2437F26B}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // Null and inactive entries add to neither count.
                if (!task.IsNullOrInactive()) {
                    // Example: 10 active tasks with 2 summaries leave 8. If 3 of those are at 100
                    // percent and 1 of the rest is recurring, matched is 4 while total stays 10.
                    if (!task.Summary && task.PercentComplete < 100 && !task.Recurring) {
                        ++matchCount;
                        markedTasks.Add(task.UniqueID);
                    }

                    // Incremented for each active task whether or not it matched, so the total is
                    // never smaller than the matched count.
                    ++totalCount;
                }
            }

            return calcResult;
        }

        public float GetScore()
        {
            // The match count, returned unscaled as a float.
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

        public bool IsGeneric { get { return false; } }

        public void SetInputs(List<CriteriaInput> inputs)
        {
            
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.FuzzyLogic;
            defaultScoring.Left = 15f;
            defaultScoring.Middle = 25f;
            defaultScoring.Right = 0f;
            defaultScoring.ColorCount = 2;

            return defaultScoring;
        }

        /// <summary>
        ///     Task additional information not in the tasks[]
        /// </summary>
        public string AdditionalInformation()
        {
            return "";
        }
        public string AdditionalTableData { get { return ""; } }
        
        public string HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DurationScore;
        }

        public bool PublicCriteria { get { return true; } }
       

        public void Reset()
        {
            ResetLastError();
            // Clearing in place also empties any list already handed out by GetMarkedTasks, which
            // returns this same object.
            markedTasks.Clear();

            matchCount = 0;
            totalCount = 0;
        }

        private void ResetLastError()
        {
            lastError = "";
        }
    }
}
