using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Counts active tasks whose Warning flag is set. The score is the raw count, so a plan with no
    /// flagged tasks scores 0.
    /// </summary>
    public class TasksWithWarnings : ISPACriteria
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
            return "Warning Task Count";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return
                "A count of the number of tasks in the schedule that have the warning flag set.  This is a new field in Project 2010+.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{0852B6BE-6BFF-4C3F-9EEB-534E058B0FAF}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;

            // Reset runs first so a second calculation on the same instance never adds to the
            // previous run's count or marked list.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // IsNullOrInactive is checked before Warning is read, so null and inactive entries
                // in the list are skipped rather than counted.
                if (!task.IsNullOrInactive() && task.Warning)
                {
                    ++matchCount;
                    markedTasks.Add(task.UniqueID);
                }
            }

            // The score is the match count converted to float, e.g. three flagged tasks give 3.0.
            score = matchCount;

            return calcResult;
        }

        public float GetScore() {
            return score;
        }
        
        public int GetMatched() {
            return matchCount;
        }

        /// <summary>
        /// The total is the match count itself, because no other population is counted here.
        /// </summary>
        public int GetTotal() {
            return matchCount;
        }

        public List<string> GetMarkedTasks() {
            // The live list is returned, so a later Reset or calculation clears or refills what a
            // caller is holding.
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
            get { return "WarningFlagSet.html"; }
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
