/*
 * Scores a schedule by counting the active tasks that IsZENVANOCritical accepts, that have a null
 * or empty predecessor string and that are not summaries. PerformCalculation calls Reset first and
 * then fills matchCount, totalCount and markedTasks in one pass over the list. The getters only
 * read those fields, so they show the latest run. The score is the raw match count, not a
 * percentage, and the criterion takes no inputs.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Counts critical, non-summary tasks that have no predecessors.
    /// </summary>
    public class CriticalMissingPreds : ISPACriteria
    {
        /// <summary>
        /// Reset empties this and nothing else in the class writes it, so LastError returns an
        /// empty string after every run.
        /// </summary>
        String lastError = "";

        /// <summary>
        /// Unique IDs of matching tasks, in scan order. GetMarkedTasks hands out this same list
        /// object, so a list a caller kept from an earlier run is emptied by the next Reset.
        /// </summary>
        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Critical Tasks With Missing Predecessors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies tasks along the critical path that are missing predecessors.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{F411368F-99CA-4234-AE9A-1BAC1203C4BD}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean retVal = true;

            // Reset must run first, or the counts and marked IDs from an earlier run would add to
            // this run's.
            Reset();

            // Blank rows and inactive tasks are neither evaluated nor totalled.
            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }

                // IsNullOrEmpty treats both a null and an empty predecessor string as missing
                // predecessors.
                if (ZENVANOUtils.IsZENVANOCritical(task) && String.IsNullOrEmpty(task.Predecessors) && !task.Summary)
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // The total includes all active tasks, not only critical ones.
                totalCount++;
            }

            // Nothing sets retVal to false, so a finished scan always reports success.
            return retVal;
        }

        /// <summary>
        /// Returns the raw count, matching ScoreType.Count.
        /// </summary>
        public float GetScore()
        {
            // For example, 4 matches among 120 active tasks give a score of 4, while GetTotal
            // gives 120.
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
            // With no inputs, GetInputs returns null and SetInputs ignores its argument.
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
            // Each call builds a new structure, so a caller can change the result without
            // affecting later defaults.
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
