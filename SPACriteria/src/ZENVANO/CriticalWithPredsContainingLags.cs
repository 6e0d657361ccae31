/*
 * Counts active tasks that ZENVANOUtils treats as critical and whose Predecessors value contains
 * "+", against a total of all active tasks. PerformCalculation calls Reset first, so the match
 * count, total and marked UniqueID list always describe only the latest run. GetScore returns the
 * plain match count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class CriticalWithPredsContainingLags : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private int totalCount = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Critical Tasks With Predecessors Containing Lags";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Determines if there are tasks on the critical path whose predecessor tasks contain lags.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{D8A8BC05-3DE0-4FBE-B2BB-ADFF00F776CD}";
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
                // Blank rows and inactive tasks are left out. Only a positive lag written with "+"
                // matches.
                if (task.IsNullOrInactive()) continue;
                // The critical test comes first, so Predecessors is only examined for tasks that
                // IsZENVANOCritical accepts. Example: a critical task with predecessor text
                // "7FS+2d" matches, while one with "7FS-1d" or "7FS" does not.
                if (ZENVANOUtils.IsZENVANOCritical(task) && task.Predecessors.Contains("+"))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // The total counts every active task, matched or not, including summaries.
                totalCount++;
            }

            return success;
        }

        public float GetScore()
        {
            // Reported as a raw count, in line with the RawCount grading in GetDefaultScoring.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal() { return totalCount; }

        public List<string> GetMarkedTasks()
        {
            // Returns the same list instance on every call, and Reset clears it in place.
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
            return new ScoringStructure(){ GradeType = GradingType.RawCount, Left = 15, Middle = 25, Right = 0, ColorCount =  2};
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
        /// Sits outside the region but is called at the top of PerformCalculation. It zeroes both
        /// counters and clears markedTasks without replacing the list.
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
