/*
 * Measures how many active tasks lack successors, as judged by CriteriaUtils.IsMissingSuccessors,
 * as a share of open non-summary tasks. PerformCalculation clears the previous state and makes one
 * pass over the list, updating the match count, marked IDs and total together. It then turns the
 * two counts into a percentage. The getters read the stored results, so they describe the last run
 * until Reset or the next calculation.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    public class MissingSuccessors : ISPACriteria
    {
        String lastError = "";

        List<String> markedTasks = new List<string>();
        int matchCount = 0;
        int totalCount = 0;
        float score = 0;

        #region ISPACriteria

        public string CriteriaName()
        {
            return "Missing Successors";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            String retVal = "Almost every task should have a successor, with a few exceptions like the end of project milestone.\r\n\r\n";
            retVal += "The question to ask is: 'If the output of the task's effort does not go to anyone else, why are we doing the work?'\r\n\r\n";
            retVal += "The calculation is tasks that are missing successors as a percentage of incomplete tasks &amp; milestones.";

            return retVal;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{8D2852AE-4DC5-45e5-BE00-305AA31D00D9}";
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            // Reset first so a repeated run does not double the counts.
            Reset();

            CriteriaUtils criteriaUtils = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                //skip tasks considered uninitialized
                if (task.IsNullOrInactive()) continue;

                // IsMissingSuccessors leaves out summary and finished tasks, the same filter as the
                // denominator, so every matched task is also counted in the total.
                if (criteriaUtils.IsMissingSuccessors(task))
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

                // An ActualFinish equal to DateTime.MinValue is treated here as no finish
                // recorded. The total is therefore active, unfinished, non-summary tasks, and
                // milestones are included.
                if (task.ActualFinish == DateTime.MinValue && !task.Summary)
                    totalCount++;
            }

            // An empty or fully finished schedule leaves score at 0 instead of dividing by zero.
            if (totalCount > 0)
            {
                // For example, 5 tasks without successors among 50 open tasks gives 5 / 50 * 100 =
                // 10.0.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

            return retVal;
        }

        public float GetScore()
        {
            // Percentage from the latest run.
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
        /// PerformCalculation calls this before each pass.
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

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.LeftRightMinus,
                Left = 2,
                Middle = 6,
                Right = 0
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.PercentageOfTotal;
        }

        public string HelpFile
        {
            get { return "MissingSuccessors.html"; }
        }

        public Boolean IsGeneric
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
