/*
 * Counts the active tasks that CriteriaUtils.IsSummaryWithSuccessors reports as summary tasks with
 * successors, and marks their unique IDs. PerformCalculation resets prior results and walks the
 * list once. Every active task, summary or not, adds to the total. The score is the raw match
 * count, held both in the score field and in what GetScore returns.
 */
using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria
{
    public class SummarySuccesors : ISPACriteria
    {
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks returns this same instance, and Reset clears it in place.
        /// </summary>
        private List<string> markedTasks = new List<string>();
        private int matchCount;
        private int totalCount;
        private float score;

        public string CriteriaName()
        {
            return "Summary Tasks with Successors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Summary tasks should not have predecessors or successors. Many scheduling software applications have difficulty calculating dates and critical paths when summary tasks and detail tasks are linked.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{E61353EA-02D5-4513-A63E-8357D5BE8514}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {

            // Boolean to let the application know if the calc is finished
            bool disabled = false;

            SPACommon.CriteriaUtils utils = new SPACommon.CriteriaUtils();

            // Reset critical - particularly markedtasks
            Reset();

            // Loop through all tasks specified
            foreach (IBelrovelTask t in tasks)
            {
                // Null and inactive entries are skipped entirely.
                if (!t.IsNullOrInactive())
                {
                    // if the task is a summary task with successors
                    if (utils.IsSummaryWithSuccessors(t))
                    {
                        // Each match adds one to matchCount and one ID to markedTasks, so the two
                        // stay equal in size.
                        matchCount++;

                        markedTasks.Add(t.UniqueID);
                    }

                    // The total includes detail tasks too, so it is the number of active tasks
                    // rather than the number of summary tasks.
                    totalCount++;
                }
            }

            // Calculate score for criterion
            score = matchCount;

            // disabled is never set, so the run always reports success.
            return !disabled;
        }


        #region getters
        public float GetScore()
        {
            // Returns matchCount directly, the same value PerformCalculation stored in score.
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
            return this.markedTasks;
        }

        #endregion

        #region public interface
        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            score = 0;
            matchCount = 0;
            totalCount = 0;
        }

        #endregion

        #region error handling

        public string LastError()
        {
            return this.lastError;
        }

        private void ResetLastError()
        {
            this.lastError = "";
        }
        #endregion


        public Boolean HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public void SetInputs(List<CriteriaInput>inputs)
        {
            
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure s = new ScoringStructure();
            // The whole scoring setup is left to ScoringStructure.makeBoolean.
            s.makeBoolean();

            return s;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            return ScoreType.CompletionImpact;
        }

        public string HelpFile { get { return "SummaryTasksWithSuccessors.html"; } }

        public Boolean IsGeneric { get { return false; } }

        public Boolean PublicCriteria { get { return true; } }

        public string AdditionalTableData { get { return ""; } }
    }
}
