/*
 * Marks every active task whose constraint type is FinishNoLaterThan, StartNoLaterThan,
 * MustFinishOn or MustStartOn. PerformCalculation resets prior results, skips null and inactive
 * entries, records the unique IDs of matching tasks and counts every other active task toward the
 * total. The score is the raw match count, not a share of the total.
 */
using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria.ZENVANO
{
    // Name:
    //   HardConstraints
    //
    //  Source:
    //   SPACriteria.dll
    // ---------------------------------------------------------------
    // Description:
    //   Lists all tasks which exhibit hard constraints.
    public class HardConstraints : SPACommon.ISPACriteria
    {
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks returns this same instance, and Reset clears it in place, so a caller
        /// holding it sees it emptied on the next run.
        /// </summary>
        private List<string> markedTasks = new List<string>();
        private int matchCount;
        private int totalCount;
        public string CriteriaName()
        {
            return "Tasks With Hard Constraints";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies tasks that have hard constraints.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{AD085E91-BA95-42D1-9C76-AE5BAFC0C038}";
        }

        public string LastError()
        {
            return this.lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean result = true;

            // Reset critical - particularly markedtasks
            Reset();

            // Get all tasks which exhibit hard constraints.
            foreach (IBelrovelTask t in tasks)
            {
                // Blank rows and inactive tasks are neither flagged nor counted.
                if (t.IsNullOrInactive())
                {
                    continue;
                }
                // Any other ConstraintType value, AsSoonAsPossible included, leaves the task
                // unmatched. Example: a MustStartOn task is flagged and counted, while an
                // AsSoonAsPossible task only adds to the total.
                if (t.ConstraintType == ConstraintType.FinishNoLaterThan
                    || t.ConstraintType == ConstraintType.StartNoLaterThan
                    || t.ConstraintType == ConstraintType.MustFinishOn
                    || t.ConstraintType == ConstraintType.MustStartOn)
                {
                    matchCount++;
                    markedTasks.Add(t.UniqueID);
                }
                // Every active task is counted in the total, with no filter for summary tasks.
                totalCount++;
            }

            // result is never changed, so the run always reports success.
            return result;
        }
        
        public float GetScore()
        {
            // The raw match count is returned; this class keeps no separate score field.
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
            return this.markedTasks;
        }

        public Boolean HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public Boolean IsGeneric
        {
            get { return false; }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure() { GradeType = GradingType.Range, Left = 15, Middle = 25, Right = 0, ColorCount = 2 };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public String HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.CompletionImpact;
        }

        public Boolean PublicCriteria
        {
            get { return true; }
        }

        /// <summary>
        /// Reset runs at the start of each PerformCalculation, so the marked list and counts always
        /// reflect only the latest run.
        /// </summary>
        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            matchCount = 0;
            totalCount = 0;
        }

        // Error routines
        private void ResetLastError()
        {
            this.lastError = "";
        }
    }
}
