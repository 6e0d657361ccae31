using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Counts inactive tasks. Because an inactive task is the target, only nulls are excluded here
    /// and IsNullOrInactive is not used.
    /// </summary>
    public class InactiveTaskCount : ISPACriteria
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
            return "Inactive Task Count";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return
                "A count of the number of tasks marked as inactive in the schedule.  Tasks can be marked as inactive in Project 2010+.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{BA7D9185-6164-42EA-B5F7-41969434910C}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;

            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // The null check must come before IsInactive to avoid calling a method on a null
                // entry.
                if (task != null && task.IsInactive()) {
                    ++matchCount;
                    markedTasks.Add(task.UniqueID);
                }
            }

            // The score equals the count, e.g. two inactive tasks give 2.0.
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
            // The total is the match count, because no wider population is counted.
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
            get { return "InactiveTasks.html"; }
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
