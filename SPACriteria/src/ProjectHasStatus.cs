/*
 * Scores whether the project carries a status date, looking only at projectInformation and never
 * at the task list. PerformCalculation clears state through Reset, then sets score to 0 when a
 * status date is present and to 1 when it equals DateTime.MinValue, which stands for unset.
 * GetScore and GetMatched report that 0 or 1, and AdditionalInformation picks its message from the
 * same score, so its text follows the most recent calculation.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class ProjectHasStatus : ISPACriteria
    {
        #region member variables

        private string lastError = "";

        private int matchCount = 0;

        private List<string> markedTasks = new List<string>();
        private float score = 0.0f;
        /// <summary>
        /// Holds the status date as text for AdditionalInformation. It is written only when a date
        /// exists and Reset leaves it alone, but the message that reads it is shown only while
        /// score is 0.
        /// </summary>
        private string statusDate = "";
        private int totalCount = 0;

        #endregion member variables

        #region ISPACriteria members

        public string CriteriaName()
        {
            return "Project Has Status Date";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return
                "Without a status date, it isn't known whether the status information in the file is up to date.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{CDB6E2A9-606A-45bc-BA45-6E090F8CE033}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;

            Reset();

            // A status date of DateTime.MinValue counts as missing. ToShortDateString formats with
            // the current culture, so the stored text depends on the machine's settings.
            if (projectInformation.StatusDate != DateTime.MinValue) {
                score = 0;
                statusDate = projectInformation.StatusDate.ToShortDateString();
            } else {
                score = 1;
            }

            return calcResult;
        }

        public float GetScore() {
            return score;
        }

        public int GetMatched() {
            // Truncates the score to 0 or 1, so one missing status date reads as one match.
            return (int)score;
        }

        public int GetTotal() {
            // Nothing in this class raises totalCount above zero, so this returns 0 after any
            // calculation.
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
            matchCount = 0;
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
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.UserSpecifiedFuzzyLogic;
            // Left 0, Middle 1, Right 0 under the user-specified grading type. The score these
            // defaults go with is only ever 0 or 1.
            defaultScoring.Left = 0.0f;
            defaultScoring.Middle = 1.0f;
            defaultScoring.Right = 0.0f;

            return defaultScoring;
        }

        /// <summary>
        ///     Task additional information not in the tasks[]
        /// </summary>
        public string AdditionalInformation()
        {
            // Before any calculation has run, score is 0, so this branch is taken until
            // PerformCalculation finds no status date.
            if (score == 0) {
                return "The project status date is: " + statusDate;
            }

            return "The project is missing a status date. Please see the coach for next steps.";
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
            get { return "ProjectHasStatusDate.html"; }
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
