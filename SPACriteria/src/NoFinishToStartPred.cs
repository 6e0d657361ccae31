/*
 * Measures how many unfinished effort tasks have predecessor links other than finish-to-start, as
 * a percentage of all unfinished effort tasks. PerformCalculation resets state and walks the task
 * list once. Null or inactive entries only trigger a call to u.Add(). An active task joins the
 * total when CriteriaUtils deems it an effort task and its actual finish is DateTime.MinValue. It
 * is marked when it also passes WithNonFinishToStartPredecessors. The marked set is a subset of
 * the total, so the score stays between 0 and 100.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class NoFinishToStartPred : ISPACriteria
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
            return "Tasks Without Finish-To-Start Predecessors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string s = "The majority of the task dependencies should be Finish-to-Start. ";
            s = s + "Since most of the tasks represent work that will have a start and an end date resulting in some product or document that is needed by someone else, the work is performed in some sequence most of the time. ";
            s = s + "If the majority of the tasks require parallel linkages the tasks may be at too high a level.\r\n\r\n";
            s = s + "Calculation is incomplete tasks without finish-to-start predecessors as a percentage of incomplete effort tasks.";
            return s;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{1098F5C3-BAD7-4c34-8C40-35520AEA8086}";
        }

        public bool PerformCalculation(List<SPACommon.IBelrovelTask> tasks, SPACommon.ProjectInformation projectInformation) 
        {
            bool success = true;
            Reset();

            SPACommon.CriteriaUtils u = new SPACommon.CriteriaUtils();
            foreach (SPACommon.IBelrovelTask task in tasks)
            {
                // Null or inactive entries add to neither count.
                if (task.IsNullOrInactive())       
                { 
                    u.Add();
                } 
                else
                {
                    // A task matches only while its actual finish is unset. The match also
                    // requires the task to be an effort task.
                    if (u.WithNonFinishToStartPredecessors(task) && task.ActualFinish == DateTime.MinValue
                        && u.IsEffortTask(task, projectInformation.DayDuration))
                    {
                        // Uses the same effort and unfinished conditions as the total below, so
                        // every matched task is also counted in totalCount.
                        matchCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                    // DateTime.MinValue stands for no actual finish, so finished tasks drop out of
                    // the denominator as well as the numerator.
                    if (u.IsEffortTask(task, projectInformation.DayDuration) && task.ActualFinish == DateTime.MinValue)
                        totalCount++;
                }
            }
            // With no unfinished effort tasks, the score keeps the 0 that Reset set.
            if(totalCount > 0)
            {
                // For example, 4 matched tasks out of 20 unfinished effort tasks gives (4/20)*100
                // = 20. The float casts keep the fraction.
                score = ((float)matchCount / (float)totalCount) * 100;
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
        /// Clears the same list instance that GetMarkedTasks returned earlier, and zeroes the
        /// counts that PerformCalculation only increments.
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
                GradeType = GradingType.LessThan,
                Left = 10,
                Middle = 20,
                Right = 0,
                ColorCount = 3
            };
            return ss;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            // GetScore is a percentage, and the subset relation between the two counts keeps it
            // within 0 to 100.
            return SPACommon.ScoreType.ScorePercentage;
        }

        public string HelpFile
        {
            get { return "MissingFSPredecessors.html"; }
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
