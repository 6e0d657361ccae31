/*
 * Counts active, non-summary tasks whose finish date is on or before the cutoff but that have no
 * actual finish recorded. The cutoff is the project status date, or today when none is set.
 * PerformCalculation resets state, walks the tasks once and marks each match, and the score
 * reported is the match count. It takes no inputs and returns true.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria.ZENVANO
{
    // This class name MUST be the same as the filename MINUS the file extension
    public class FinishInPastNoActual : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private int totalCount = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        
        public string CriteriaName()
        {
            return "Finish in Past With No Actual";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
              return "A count of tasks that have a finish date that have passed.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{12F5B78B-E435-49CA-8BD5-506654D084C6}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            Reset();

            foreach(IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                    continue;

                // DateTime.MinValue means there is no status date. The value does not depend on
                // the task, so every task sees the same cutoff.
                DateTime today = projectInformation.StatusDate == DateTime.MinValue
                    ? DateTime.Today
                    : projectInformation.StatusDate;

                // The comparison is inclusive: with a cutoff on the 10th, a task finishing on the
                // 10th with no actual finish counts. An unset actual finish is DateTime.MinValue.
                // Milestones are not excluded here.
                if (!t.Summary && t.Finish <= today && t.ActualFinish == DateTime.MinValue)
                {
                    matchCount++;
                    markedTasks.Add(t.UniqueID);
                }
            }

            return retVal;
        }

        /// <summary>
        /// The score is the raw count, the same figure GetMatched returns.
        /// </summary>
        public float GetScore()
        {
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        /// <summary>
        /// totalCount is only ever set to zero, by its initializer and by Reset, so this returns 0.
        /// </summary>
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

        /// <summary>
        /// Uses boolean-check grading in two colours.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure() 
            {
                GradeType = GradingType.BooleanCheck,
                Left = 15,
                Middle = 25,
                Right = 0,
                ColorCount = 2
            };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DCMA;
        }

        public bool PublicCriteria { get { return true; } }

        /// <summary>
        /// Clears the counters and the marked list. There is no score field, since the score is
        /// read from matchCount.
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

    }
}
