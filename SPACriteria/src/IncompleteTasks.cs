/*
 * Measures incomplete tasks as a percentage of effort tasks. PerformCalculation resets state and
 * then checks each active task twice with CriteriaUtils. One check asks whether the task is
 * incomplete; if so it is counted and marked. A separate check asks whether it is an effort task
 * for the project's day duration; if so it is added to the total. The score is the first count
 * divided by the second, times 100, and stays 0 when there are no effort tasks. The getters then
 * expose the counts, the marked IDs and the score from the last run.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class IncompleteTasks : ISPACriteria
    {
        #region Private members
        // ============================================================
        // Private members
        // ------------------------------------------------------------
        string lastError = "";
        int matchCount = 0;
        int totalCount = 0;
        float score;
        List<string> markedTasks = new List<string>();
        #endregion

        public string CriteriaName()
        {
            return "Incomplete Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string s = "The closer a project is to completion, the less we are able to influence its final financial and schedule outcome without a significant intervention.\r\n";
            s = s + "The calculation is incomplete tasks as a percentage of effort tasks.";
            return s;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{65AF2B58-F45A-4ac7-A5B8-6C9A77918D28}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, SPACommon.ProjectInformation projectInformation) 
        {
            bool success = true;
            SPACommon.CriteriaUtils u = new SPACommon.CriteriaUtils();
            Reset();

            foreach (SPACommon.IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    // The two tests are independent, so a task may be marked as incomplete without
                    // adding to totalCount, and the reverse.
                    if (u.IsIncompleteTask(task))
                    {
                        matchCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                    if (u.IsEffortTask(task, projectInformation.DayDuration))
                        totalCount++;
                }
            }
            // Guards the division. With no effort tasks the score keeps the 0 that Reset set.
            if (totalCount > 0)
            {
                // The float casts avoid integer division. For example, 3 incomplete tasks out of
                // 12 effort tasks gives 3/12*100 = 25, where integer division would give 0.
                score = ((float)matchCount / ((float)totalCount)) * 100;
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

        public int GetTotal()
        {
            return totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

        /// <summary>
        /// PerformCalculation calls this itself before counting, since it only ever increments the
        /// counts. The marked list is cleared in place, so earlier references to it are emptied
        /// too.
        /// </summary>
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

        public List<SPACommon.CriteriaInput> GetInputs()
        {
            return null;
        }

        public void SetInputs(List<SPACommon.CriteriaInput> inputs)
        {
        }

        public SPACommon.ScoringStructure GetDefaultScoring()
        {
            SPACommon.ScoringStructure ss = new SPACommon.ScoringStructure()
            {
                GradeType = GradingType.Between,
                Left = 25,
                Middle = 50,
                Right = 0,
            };
            return ss;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            // Signals that GetScore returns a percentage rather than a raw count.
            return SPACommon.ScoreType.ScorePercentage;
        }

        public string HelpFile
        {
            get { return "IncompleteTasks.html"; }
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
    }
}
