/*
 * Counts active non-summary tasks that have an actual start but no actual finish, alongside the
 * number of all active tasks. PerformCalculation resets the previous run, records the UniqueID of
 * each in-progress task and reports the match count directly as the score.
 */
using System;
using System.Collections.Generic;
using SPACommon;


namespace SPACriteria.ZENVANO
{
    public class InProgressTasks : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private int totalCount = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "In Progress Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies tasks that have started, but are not yet finished.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{2D550A48-02F8-484B-8CC6-FEE0EFD852B0}";
        }

        public string LastError()
        {
            return lastError;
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

                // DateTime.MinValue is treated as an unset actual date, so the test reads as
                // started and not finished. Example: of 30 active tasks, 5 summaries are never
                // matched even if started, and a finished task is not matched. If 6 of the rest
                // are started but unfinished, matched is 6 and total is 30.
                if (!task.Summary && task.ActualStart != DateTime.MinValue && task.ActualFinish == DateTime.MinValue)
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // The total includes summaries and tasks that were never started, so it is the
                // number of active tasks.
                totalCount++;
            }

            return success;
        }

        public float GetScore()
        {
            // The score is the raw count, so it does not change with the total.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal() { return totalCount; }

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

        public bool IsGeneric
        {
            get { return false; }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure() { GradeType = GradingType.RawCount, Left = 15, Middle = 25, Right = 0, ColorCount = 2 };
        }

        public string AdditionalInformation()
        {

            return "";
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        public string HelpFile
        {
            get
            {
                return "";
            }
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Quality;
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Called from PerformCalculation before the loop. It clears markedTasks in place, so
        /// callers holding the list see it emptied.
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
