/*
 * Counts active summary tasks that have predecessors, as decided by CriteriaUtils.
 * PerformCalculation resets the counters, tests each active task for that condition and marks the
 * matches. Separately, it counts every active summary task as the total. It takes no inputs and
 * returns true.
 */
using SPACommon;
using System.Collections.Generic;

namespace SPACriteria
{
    public class SummaryPredecessors : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public SummaryPredecessors()
        {
        }

        public string CriteriaName()
        {
            return "Summary Tasks with Predecessors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Summary tasks should not have predecessors or successors. Many scheduling software applications have difficulty calculating dates and critical paths when summary tasks and detail tasks are linked.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{B16177D2-4704-4030-B48E-B5ACC76BFD6D}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            Reset();

            CriteriaUtils utils = new CriteriaUtils();
            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                    continue;

                // The test runs on every active task; which ones qualify is left to
                // CriteriaUtils.IsSummaryWithPredecessors.
                if (utils.IsSummaryWithPredecessors(t))
                {
                    matchCount++;
                    markedTasks.Add(t.UniqueID);
                }

                // Every active summary counts toward the total, linked or not. Example: 12 active
                // summaries with 3 linked give a matched count of 3 and a total of 12.
                if (t.Summary)
                    totalCount++;
            }

            if (totalCount > 0)
                score = ((float)matchCount / totalCount) * 100;

            return retVal;
        }

        /// <summary>
        /// Reports the number of matching summaries as the score, the same figure GetMatched
        /// returns.
        /// </summary>
        public float GetScore()
        {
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

        /// <summary>
        /// Grades the count with GradingType.BooleanFail.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure ()
            {
                GradeType = GradingType.BooleanFail,
                Left = 0,
                Middle = 1,
                Right = 0
            };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { get { return "SummaryTasksWithPredecessors.html"; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DCMA;
        }

        public bool IsGeneric { get { return false; } }

        public bool PublicCriteria { get { return true; } }
    }
}
