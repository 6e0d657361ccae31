using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Counts active tasks that use manual scheduling. The score is the raw count.
    /// </summary>
    public class ManualTaskCount : ISPACriteria
    {
        #region member variables

        private string lastError = "";
        private int matchCount = 0;
        private List<string> markedTasks = new List<string>();
        private float score = 0.0f;

        #endregion member variables

        #region ISPACriteria members

        public string CriteriaName()
        {
            return "Manual Task Count";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return
                "A count of the number of tasks entered manually into the schedule.  Tasks can be entered manually in Project 2010+.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{0FB3B32F-E6B3-4847-916C-C81D78A92F65}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;

            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // Inactive and null tasks are excluded before the Manual flag is read.
                if (!task.IsNullOrInactive() && task.Manual)
                {
                    ++matchCount;
                    markedTasks.Add(task.UniqueID);
                }
            }

            // The score equals the count, e.g. five manual tasks give 5.0.
            score = matchCount;

            return calcResult;
        }

        public float GetScore() {
            return score;
        }

        public int GetMatched() {
            return matchCount;
        }

        public int GetTotal() {
            // The total is the match count, because no other population is counted.
            return matchCount;
        }

        public List<string> GetMarkedTasks() {
            return markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();

            score = 0.0f;
            matchCount = 0;
        }

        public string LastError() {
            return lastError;
        }

        private void ResetLastError() {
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
            // No inputs to write. This shouldn't ever be called because SPA will only call this when GetInputs
            // has informed SPA that inputs exist.
        }

        /// <summary>
        /// Fuzzy logic grading with all three thresholds at zero.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.FuzzyLogic;
            defaultScoring.Left = 0.0f;
            defaultScoring.Middle = 0.0f;
            defaultScoring.Right = 0.0f;

            return defaultScoring;
        }

        /// <summary>
        ///     Task additional information not in the tasks[]
        /// </summary>
        public string AdditionalInformation()
        {
            return "";
        }

        /// <summary>
        /// Whether the criteria is comparing a date or a duration.  This affects whether the MetricsCalculator will use the 
        /// generic duration calculation or the generic quantity calculation.  If the criteria has a quantity that we are
        /// comparing - MSL is a duration, CEI is a task count - we should use the quantity score, otherwise we should 
        /// use the generic duration score.
        /// </summary>
        /// <returns></returns>
        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DurationScore;
        }

        public string HelpFile
        {
            get { return "ManualTasks.html"; }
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

        #endregion ISPACriteria members
    }
}
