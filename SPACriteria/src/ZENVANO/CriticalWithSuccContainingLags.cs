/*
 * Counts active tasks that ZENVANOUtils treats as critical and whose Successors value contains
 * "+", against a total of all active tasks. PerformCalculation resets the previous run before its
 * single pass, so the counters and the marked UniqueID list cover only the latest call. GetScore
 * returns the match count itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class CriticalWithSuccContainingLags : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private int totalCount = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Critical Tasks With Successors Containing Lags";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Determines if there are tasks on the critical path whose successors contain lags.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{B0630A93-A63F-42CD-9CED-0F99E16EAB76}";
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
                // Blank rows and inactive tasks are left out.
                if (task.IsNullOrInactive()) continue;
                // The critical test runs first, so Successors is only searched for "+" on tasks
                // that IsZENVANOCritical accepts. Example: a critical task with successor text
                // "9SS+1d" matches, while "9SS" does not, and no text matches on a non-critical
                // task.
                if (ZENVANOUtils.IsZENVANOCritical(task) && task.Successors.Contains("+"))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Every active task adds to the total.
                totalCount++;
            }

            return success;
        }

        public float GetScore()
        {
            // A raw count, so the score does not change with the size of the total.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal() { return totalCount; }

        public List<string> GetMarkedTasks()
        {
            // Returns the same list instance every time, and it is cleared in place by Reset.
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
            // Uses the same RawCount grading and thresholds as the predecessor-lag criterion.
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
        /// Called at the start of PerformCalculation. It clears markedTasks in place rather than
        /// replacing it, so a reference obtained earlier is emptied too.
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
