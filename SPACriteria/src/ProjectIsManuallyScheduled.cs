using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Checks a project-wide setting, not individual tasks, so no task is ever marked and the total
    /// stays 0.
    /// </summary>
    public class ProjectIsManuallyScheduled : ISPACriteria
    {
        #region member variables

        private string lastError = "";

        private List<string> markedTasks = new List<string>();

        private float score = 0.0f;

        private int totalCount = 0;

        #endregion member variables

        #region ISPACriteria members

        public string CriteriaName()
        {
            return "Project is Manually Scheduled";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return
                "This flag is set when the default option for new tasks is for them to be entered as manually scheduled.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{A4A41D49-B5EB-419B-AB5B-1215CBADC9A0}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;

            Reset();

            // A manual default stores -1 and an automatic default stores 0. The task list is not
            // read.
            score = projectInformation.NewTasksCreatedAsManual ? -1 : 0;

            return calcResult;
        }

        public float GetScore() {
            return score;
        }

        public int GetMatched() {
            // Casts the score, so the matched value is -1 when new tasks default to manual and 0
            // otherwise.
            return (int)score;
        }

        public int GetTotal() {
            return totalCount;
        }

        public List<string> GetMarkedTasks() {
            return markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();

            score = 0.0f;
            totalCount = 0;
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
        /// User-specified fuzzy grading with Middle at 1 and two colours, matching the two possible
        /// score values.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.UserSpecifiedFuzzyLogic;
            defaultScoring.Left = 0.0f;
            defaultScoring.Middle = 1.0f;
            defaultScoring.Right = 0.0f;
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
            get { return "ProjectManuallyScheduled.html"; }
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
