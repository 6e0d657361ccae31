/*
 * Measures the active tasks that CriteriaUtils.IsMissingPredecessors flags, as a percentage of
 * active tasks that are neither summaries nor finished. PerformCalculation resets the earlier run,
 * then one pass updates the match count, the marked UniqueIDs and the denominator independently of
 * each other. It finally computes the percentage that GetScore returns.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class MissingPredecessors : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Missing Predecessors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "All tasks should have a predecessor, with a few exceptions like starting milestones."
                + System.Environment.NewLine 
                + System.Environment.NewLine 
                + "The calculation is tasks that are missing predecessors as a percentage of incomplete tasks &amp; milestones.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{B024FB4D-97D7-4ad7-8DEC-870A5289E562}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true; //if something exceptional happens with your criteria, set this to false

            Reset();

            CriteriaUtils utils = new SPACommon.CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }
                //count missing predecessors only for tasks that are not summary tasks and not completed
                if (utils.IsMissingPredecessors(task))
                {
                    // Whether a task matches is decided entirely by IsMissingPredecessors. The
                    // denominator filter below is evaluated separately and does not gate this
                    // match.
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                
                // This is the same as ActualFinish == DateTime.MinValue && !Summary: any task with
                // an actual finish, and every summary row, is left out of the denominator.
                if (!(task.ActualFinish != DateTime.MinValue || task.Summary)) 
                {
                    totalCount++;
                }
            }

            if (totalCount > 0)
            {
                // Example: 5 flagged tasks against 40 unfinished non-summary tasks gives 5 / 40 *
                // 100 = 12.5. With a zero total, score stays at the 0 set by Reset.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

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

        public int GetTotal() { return totalCount; }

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
            totalCount = 0;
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
            // Among the criteria here, this is the one that grades with DecreasingPercent and
            // reports a Significance score type.
            return new ScoringStructure() { GradeType = GradingType.DecreasingPercent, Left = 2, Middle = 6, Right = 0};
        }

        public string AdditionalInformation()
        {

            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Significance;
        }

        public string HelpFile
        {
            get
            {
                return "MissingPredecessors.html";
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
