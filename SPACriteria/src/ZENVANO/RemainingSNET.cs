/*
 * Scores a schedule by counting the active tasks that carry a Start No Earlier Than constraint,
 * are not summaries and are under 100 percent complete. PerformCalculation resets state and then
 * rebuilds matchCount, totalCount and markedTasks in a single pass over the list. The getters only
 * read those fields, so they show the latest run. The score is the match count itself, not a ratio
 * to the total, and the criterion takes no inputs.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Counts remaining, non-summary tasks that carry a Start No Earlier Than constraint.
    /// </summary>
    public class RemainingSNET : ISPACriteria
    {
        /// <summary>
        /// Reset empties this and nothing else in the class writes it, so LastError is empty after
        /// any run.
        /// </summary>
        String lastError = "";

        /// <summary>
        /// GetMarkedTasks returns this list itself rather than a copy, so when Reset clears it, any
        /// list a caller kept from a previous run is emptied too.
        /// </summary>
        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Remaining Tasks with SNET Constraints";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies remaining tasks that have 'Start No Earlier Than' constraints.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{49BE6DBD-CFEF-4549-BD16-03D74E7F3CD4}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean retVal = true;

            // Clearing state first stops repeated calls from adding to earlier totals and marked
            // IDs.
            Reset();

            // Blank rows and inactive tasks are neither matched nor counted.
            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }

                // Remaining means percent complete below 100; summary rows never match.
                if ((task.ConstraintType == ConstraintType.StartNoEarlierThan) &&
                    !task.Summary && task.PercentComplete < 100)
                {
                    // A constrained task at 99 percent complete matches, because 99 is below 100.
                    // One at 100 does not match.
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // Every active task adds to the total, whether it matches or not.
                totalCount++;
            }

            // retVal never changes, so the method reports success whenever the loop finishes.
            return retVal;
        }

        /// <summary>
        /// Returns the raw count, in line with ScoreType.Count.
        /// </summary>
        public float GetScore()
        {
            // For example, 3 SNET tasks among 40 active ones give a score of 3, not 7.5.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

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
            // No inputs are offered, which fits the null from GetInputs and the empty SetInputs.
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

        /// <summary>
        /// Count-based default thresholds for the number of constrained tasks.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            // Each call builds a new structure, so a caller's changes do not carry into later
            // defaults.
            return new ScoringStructure
            {
                GradeType = GradingType.GreenRedColors,
                Left = 15,
                Middle = 25,
                Right = 0,
                ColorCount = 2
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        public string HelpFile
        {
            get { return ""; }
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Count;
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        #endregion

        #region IPrivateFields

        /// <summary>
        /// Public, so the host can also clear results between runs. PerformCalculation calls it on
        /// its own before every scan.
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

        #endregion
    }
}
