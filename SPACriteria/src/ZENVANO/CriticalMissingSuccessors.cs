/*
 * Counts active tasks that IsZENVANOCritical flags, that are not summaries and whose Successors
 * text is null or empty, and records each one's UniqueID. PerformCalculation resets the counters,
 * makes one pass over the list and stores the match and total counts. GetScore then reports the
 * match count itself rather than a percentage of the total. The total is every active task, so it
 * serves only as context for the raw count. Default scoring uses GradingType.Below with two
 * colors.
 */
using System;
using System.Collections.Generic;
using SPACommon;  

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// <b>Assessment Description: </b>Identifies tasks along the critical path that are missing successors.
    /// </summary>
    public class CriticalMissingSuccessors : ISPACriteria
    {
        String lastError = "";

        /// <summary>
        /// Reset zeroes both counters at the start of each PerformCalculation. There is no separate
        /// score field.
        /// </summary>
        int matchCount;
        int totalCount;

        List<String> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Critical Tasks With Missing Successors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies tasks along the critical path that are missing successors.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{22D2E591-8ED9-45A0-9A0B-DB05685B0348}";
        }

        public String LastError()
        {
            return this.lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // This test comes before any member of task is read, so a null entry never reaches
                // the Successors or Summary checks below.
                if (task.IsNullOrInactive())
                {
                    continue;
                }

                // Only incomplete, critical, non-summary tasks with empty or null successor text
                // count. Blank rows and inactive tasks are left out above.
                if (task.IsZENVANOCritical() && string.IsNullOrEmpty(task.Successors) && !task.Summary)
                {
                    // string.IsNullOrEmpty treats a null Successors value as missing instead of
                    // throwing. Text made only of spaces does not count as missing.
                    this.matchCount++;
                    this.markedTasks.Add(task.UniqueID);
                }

                // The total includes every active task, summary and complete tasks among them.
                this.totalCount++;
            }

            // success is never set to false, so this returns true for every run that completes.
            return success;
        }

        #region ISPACriteria Members


        /// <summary>
        /// Returns the raw number of matches, not a percentage.
        /// </summary>
        public float GetScore()
        {
            // Example: 4 matching tasks among 200 active tasks give a score of 4.
            return this.matchCount;
        }

        public int GetMatched()
        {
            return this.matchCount;
        }

        public int GetTotal()
        {
            return this.totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return this.markedTasks;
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
            get
            {
                return false;
            }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.Below
                ,
                Left = 15
                ,
                Middle = 25
                ,
                Right = 0
                ,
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
            return ScoreType.Score;
        }

        public bool PublicCriteria
        {
            get
            {
                return true;
            }
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            // Zeroing matchCount also zeroes GetScore, since the score is read straight from it.
            matchCount = 0;
            totalCount = 0;
        }

        void ResetLastError()
        {
            lastError = "";
        }
        #endregion
    }
}
