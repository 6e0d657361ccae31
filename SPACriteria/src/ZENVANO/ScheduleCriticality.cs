/*
 * Computes how much of the unfinished work is critical. PerformCalculation first clears earlier
 * results, then walks the task list and skips null or inactive tasks. It counts every remaining
 * task without an actual finish toward the total, and it counts those that
 * ZENVANOUtils.IsZENVANOCritical accepts as matches, recording their UniqueIDs. The getters only
 * report state left by the last PerformCalculation call, so they return zeros and an empty list
 * before the first run.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Reports critical tasks as a percentage of tasks that have no actual finish.
    /// </summary>
    public class ScheduleCriticality : ISPACriteria
    {
        #region ISPACriteria Members
      
        /// <summary>
        /// Holds the percentage from the last run, from 0 to 100, and stays 0 when there were no
        /// unfinished tasks.
        /// </summary>
        private float score = 0;
        private int matchCount = 0;
        private int totalCount = 0;
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks hands out this same list object, so a list a caller kept earlier is
        /// emptied and refilled by the next run.
        /// </summary>
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Schedule Criticality";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Scheduling software should be used to identify the critical path, which represents the chain of dependent activities with the longest total duration. Identifying a project’s critical path is necessary to examine the effects of any activity slipping along this path. Potential problems along or near the critical path should also be identified and reflected in scheduling the duration of high-risk activities.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{6EBA8978-C61F-461D-A082-0DCC38935062}";
        }

        public string  LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // No path in this method sets success to false, so it always returns true.
            bool success = true; //if something exceptional happens with your criteria, set this to false

            // Without this reset, calling PerformCalculation twice on one instance would add the
            // second run's counts and IDs to the first.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }
                // Only critical tasks without an actual finish add to the match count, so the
                // result stays within 100.
                if (ZENVANOUtils.IsZENVANOCritical(task) && task.ActualFinish == DateTime.MinValue)
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // This counts every active unfinished task whether or not it is critical, and
                // summary tasks are not excluded here.
                if (task.ActualFinish == DateTime.MinValue)
                {
                    totalCount++;
                }
            }

            // With no unfinished tasks the division is skipped, and score keeps the 0 set by
            // Reset.
            if (totalCount > 0)
            {
                // For example, 12 critical tasks out of 48 unfinished tasks gives 25.0.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

            return success;

        }

        /// <summary>
        /// Returns a percentage, unlike the raw counts from GetMatched and GetTotal.
        /// </summary>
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
            get { return false; }
        }

        /// <summary>
        /// The inputs are ignored, which matches HasInputs returning false.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            // RawCount grading is used even though the score is a percentage.
            return new ScoringStructure() { GradeType = GradingType.RawCount, Left = 15, Middle = 25, Right = 0 , ColorCount = 2};
        }

        public string AdditionalInformation()
        {
            
            return "";
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        public string HelpFile
        {
            get
            {
                return "";
            }
        }

        public ScoreType CriteriaScoreType()
        {
          return ScoreType.Quality;
        }

        public bool PublicCriteria
        {
          get { return true; }
        }

        #endregion

        /// <summary>
        /// This is public and also clears score, so a caller can empty all results without running
        /// a new calculation.
        /// </summary>
        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            score = 0;
            matchCount = 0;
            totalCount = 0;
        }

        private void ResetLastError()
        {
            lastError = "";
        }
    }
}
