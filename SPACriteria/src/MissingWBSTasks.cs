/*
 * Scores a schedule by the share of active tasks that lack a WBS identifier. PerformCalculation
 * first clears earlier results through Reset. It then walks the task list once, asks
 * CriteriaUtils.IsMissingWBS about each active task, records the unique IDs of those that match,
 * and counts every active task in the base. The score is the percentage of matches. The getters
 * only report what the most recent PerformCalculation left behind, so they are meaningful only
 * after a run.
 */
using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria
{
    // This criterion identifies the number of tasks that are missing WBS as a percentage of all tasks. 
    public class MissingWBSTasks : ISPACriteria
    {
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks hands out this same list instance, and Reset clears it in place, so a
        /// caller holding it sees it emptied at the start of the next run.
        /// </summary>
        private List<string> markedTasks = new List<string>();
        private int matchCount;
        private int totalCount;
        private float score;

        public string CriteriaName()
        {
            return "Tasks With Missing WBS";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "All tasks should have a Work Breakdown Structure (WBS) identifier assigned. The WBS is the key to cost schedule integration. A missing WBS identifier gives the appearance of work being done that is not within the budget or scope of the program.\r\n\r\nCalculation is tasks with missing WBS as a percentage of all tasks.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{BD5BCDE9-8BC5-4f97-A708-9A31E4E5DBF1}";
        }

        // Name:
        //   MissingWBSTasks
        //  Source:
        //   SPACriteria.dll
        // ---------------------------------------------------------------
        // Description:
        //   A Custom WBS field is created. This should be "Missing" for tasks with no WBS
        //   This counts them.
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean status = true;

            CriteriaUtils cu = new CriteriaUtils();

            //Reset critical - particularly markedtasks
            Reset();

            // Get all tasks with missing WBS
            foreach (IBelrovelTask t in tasks)
            {
                // Null and inactive entries are left out of both the match count and the total, so
                // they can neither raise nor dilute the percentage.
                if (!t.IsNullOrInactive())
                {
                    if (cu.IsMissingWBS(t))
                    {
                        // Example: with 50 active tasks of which 4 are missing a WBS, matchCount
                        // ends at 4 and the score is 4 / 50 * 100 = 8.
                        matchCount++;
                        markedTasks.Add(t.UniqueID);
                    }
                    // Summary tasks and milestones are not filtered out here, so every active task
                    // counts in the base.
                    totalCount++;
                }
            }

            // Calculate score for criterion
            if (totalCount > 0)
                score = ((float)matchCount / totalCount) * 100;

            // status is never changed, so the run always reports success.
            return status;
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
            return this.markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            // The score returns to 0 here and stays 0 when a run finds no active tasks, because
            // the division is skipped when totalCount is 0.
            score = 0;
            matchCount = 0;
            totalCount = 0;
        }

        // Error routines
        public string LastError()
        {
            return this.lastError;
        }

        private void ResetLastError()
        {
            this.lastError = "";
        }


        public Boolean HasInputs()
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
            return new ScoringStructure() { GradeType = GradingType.LowerBetter, Left = 2, Middle = 5, Right = 0 };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            // Reported as ProjectPercentage, which matches the percentage worked out in
            // PerformCalculation.
            return ScoreType.ProjectPercentage;
        }

        public string HelpFile { get { return "MissingWBS.html"; } }

        public Boolean IsGeneric { get { return false; } }

        public Boolean PublicCriteria { get { return true; } }

        public string AdditionalTableData { get { return ""; } }
    }
}
