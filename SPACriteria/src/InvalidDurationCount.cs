/*
 * Counts active tasks whose duration or baseline duration fails the task's own IsValidDuration
 * check, and reports that count as the score. PerformCalculation resets the previous results, then
 * marks the UniqueID of each failing task once. The getters read back the count and marked list of
 * the latest run.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class InvalidDurationCount : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private float score = 0;
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks returns this list by reference, and Reset clears it in place on every
        /// calculation.
        /// </summary>
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Invalid Duration Task Count";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "A count of the number of tasks in the schedule that contain baseline duration or duration text that is invalid.  This is usually plain text that does not correspond to an actual value.  Duration text can be entered manually in Project 2010+.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{AD316CE3-A42C-4F3C-AE88-3BC46BF84855}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true; //if something exceptional happens with your criteria, set this to false

            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }
                // Each pair of numeric value and text is checked on its own. Because ||
                // short-circuits, the baseline pair is only checked when the current duration
                // passes, and a task that fails both is still counted once.
                if (!task.IsValidDuration(task.Duration, task.DurationText) || !task.IsValidDuration(task.BaselineDuration, task.BaselineDurationText))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                
            }

            // The score is the raw count, which matches the RawCount grading in GetDefaultScoring.
            score = matchCount;

            return success;
        }

        public float GetScore()
        {
            return score;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        /// <summary>
        /// There is no separate population count, so the total equals the matched count. With 4
        /// invalid tasks, GetMatched and GetTotal both return 4.
        /// </summary>
        public int GetTotal() { return matchCount; }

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
            return new ScoringStructure() { GradeType = GradingType.RawCount, Left = 0, Middle = 0, Right = 0 };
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
                return "InvalidDuration.html";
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
