/*
 * Computes a percentage criterion for tasks missing baseline dates across a task list.
 * PerformCalculation first clears earlier results through Reset, then walks the tasks once. Each
 * task the helper flags adds to the match count and has its UniqueID stored, while each unfinished
 * non-summary task adds to the total. The score is matched over total times 100, and it stays 0
 * when no task is unfinished. The getters only return what the last PerformCalculation stored, so
 * they must be read after it runs.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    /// <summary>
    /// Scores tasks with no baseline dates as a percentage of unfinished, non-summary tasks.
    /// </summary>
    public class TasksNoBaselineFinish : SPACommon.ISPACriteria
    {
        /// <summary>
        /// The numerator, reported by GetMatched; totalCount is the denominator, reported by
        /// GetTotal.
        /// </summary>
        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks returns this same list, and Reset clears it in place, so a caller holding
        /// the list sees it emptied on the next calculation.
        /// </summary>
        private List<string> markedTasks = new List<string>();

        public TasksNoBaselineFinish()
        {
        }

        public string CriteriaName()
        {
            return "Tasks Missing Baseline Dates";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Baseline dates for tasks and milestones should be established in the project schedule early in the program. For large projects involving a customer, the contract may require this to be done in 60 to 90 days after the start date and prior to a formal review.\r\n\r\nCalculation is tasks with out baseline dates as a percentage of incomplete tasks and milestones.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{DAFC5796-91F5-4409-9BB8-D9B29874AEFE}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            // Without this call, the counts and marked tasks would pile up across repeated calls
            // on the same instance.
            Reset();

            CriteriaUtils utils = new CriteriaUtils();
            foreach (IBelrovelTask t in tasks)
            {
                // Tasks skipped here add to neither count.
                if (t.IsNullOrInactive())
                    continue;

                // DateTime.MinValue here means the task has no actual finish.
                DateTime finishDate = t.ActualFinish;

                // The helper's rule already leaves out finished and summary tasks.
                if (utils.IsMissingBaselineTask(t))
                {
                    matchCount++;
                    markedTasks.Add(t.UniqueID);
                }

                // The total only counts tasks with no actual finish; a task counts as finished
                // just when ActualFinish is set.
                if (finishDate == DateTime.MinValue && !t.Summary)
                {
                    totalCount++;
                }
            }

            // Example: 6 matched out of 40 unfinished gives 15. Both counts use the same
            // filter, so the score stays within 100.
            if (totalCount > 0)
                score = ((float)matchCount / totalCount) * 100;

            return retVal;
        }

        public float GetScore()
        {
            return score;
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

        /// <summary>
        /// The criterion takes no inputs, as HasInputs reports, so anything passed here is ignored.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure structure = new ScoringStructure();
            // Default grading is the pass/fail form that ScoringStructure sets up.
            structure.makeBoolean();
            return structure;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { get { return "MissingBaseline.html"; } }

        /// <summary>
        /// The score is a percentage from 0 to 100, not a fraction, so 6 of 40 is reported as 15
        /// rather than 0.15.
        /// </summary>
        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Percentage;
        }

        public bool IsGeneric { get { return false; } }

        public bool PublicCriteria { get { return true; } }
    }
}
