/*
 * Counts unfinished, non-recurring summary tasks that carry any predecessor or successor text, and
 * records each match's UniqueID. PerformCalculation calls Reset first, so matchCount, totalCount
 * and markedTasks hold only the latest run's results. The getters then read that shared state. The
 * score is the raw match count, and the criterion takes no inputs.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Marks unfinished, non-recurring summary tasks that have any predecessor or successor text.
    /// </summary>
    public class SummaryTasksWithDependencies : ISPACriteria
    {
        #region member variables
        /// <summary>
        /// Set by nothing in this class except ResetLastError, so it stays empty.
        /// </summary>
        private string lastError = "";
        /// <summary>
        /// Each match adds one entry here and one to matchCount, so after a run the list's length
        /// equals matchCount.
        /// </summary>
        private List<string> markedTasks = new List<string>();
        private int matchCount = 0;
        private int totalCount = 0;
        #endregion member variables


        public string CriteriaName()
        {
            return "Summary Tasks with Dependencies";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies remaining summary tasks that have successors or predecessors.";
        }

        public string Version() { return CriteriaGlobals.CriteriaVersion; }

        public string id()
        {
            return "{422CC136-DA6E-4E7C-A62C-DF9B34A64A92}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;
            Reset();

            foreach (IBelrovelTask task in tasks) {
                if (task.IsNullOrInactive()) {
                    continue;
                }

                if (task.Summary) {
                    // Only a task below 100 percent counts as remaining. For example, a linked
                    // summary at 99 percent is matched, while one at 100 percent, or any recurring
                    // summary, is skipped.
                    if (task.PercentComplete < 100 && !task.Recurring) {
                        // A null or empty string means no links. Any other text counts, including
                        // whitespace.
                        if (!string.IsNullOrEmpty(task.Predecessors) || !string.IsNullOrEmpty(task.Successors)) {
                            ++matchCount;
                            markedTasks.Add(task.UniqueID);
                        }
                    }
                }

                // The total counts every active task, including non-summary tasks.
                ++totalCount;
            }

            return calcResult;
        }

        public float GetScore()
        {
            // The score is the match count as a float, not a ratio against totalCount. For
            // example, 3 matches among 40 active tasks give a score of 3.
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
            // Returns the field itself, so a later Reset or PerformCalculation clears the list a
            // caller is holding.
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

        public bool IsGeneric { get { return false; } }

        /// <summary>
        /// Does nothing with its argument, matching HasInputs returning false.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
            
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            // Each call builds a new structure, so a caller can change it without affecting later
            // calls.
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.FuzzyLogic;
            defaultScoring.Left = 15f;
            defaultScoring.Middle = 25f;
            defaultScoring.Right = 0f;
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
        public string AdditionalTableData { get { return ""; } }
        
        public string HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DurationScore;
        }

        public bool PublicCriteria { get { return true; } }
       

        /// <summary>
        /// PerformCalculation calls this first, so counts from an earlier run never add to the next
        /// one.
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
