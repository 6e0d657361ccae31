using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /*
     * 14 Point Assessment - Missing Logic
     */
    public class MissingLogic14 : ISPACriteria
    {
        /// <summary>
        /// Counters build up across PerformCalculation calls and go back to zero only in Reset.
        /// </summary>
        private int matchCount;
        private int totalCount;
        private float score;
        private string lastError = "";

        private readonly List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "14 Point Assessment - Missing Logic";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return
                "This metric helps you see how well the tasks in the schedule are linked " +
                "together. A schedule with more than 5% of its tasks missing predecessors or " +
                "successors may indicate problems with its logic. The links should be " +
                "examined to make sure that they make sense.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{330CE24C-4054-4B30-91C7-9A3F0F572043}";
        }

        /// <summary>
        /// Called once per task. Every active task adds to the total, and only tasks missing a predecessor
        /// or a successor add to the matched count and the marked list. Always returns true.
        /// </summary>
        public bool PerformCalculation(IBelrovelTask task)
        {
            var calcSuccessful = true;

            var utils = new CriteriaUtils();
            if (task.IsNullOrInactive())
            {
                return calcSuccessful;
            }
            if (utils.IsMissingPredecessors(task) || utils.IsMissingSuccessors(task))
            {
                matchCount++;
                // A task passed in twice is counted twice and appears twice in the marked list.
                markedTasks.Add(task.UniqueID);
            }
            totalCount++;
            return calcSuccessful;
        }

        /// <summary>
        /// Runs the per-task calculation over the active tasks of a fresh count.
        /// </summary>
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Reset();
            tasks.FindAll(t => !t.IsNullOrInactive()).ForEach(t => PerformCalculation(t));
            return true;
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        public float GetScore()
        {
            score = totalCount > 0 ? (float)matchCount * 100 / totalCount : 0;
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
            // Returns the live list, not a copy, so Reset also empties any list a caller is still
            // holding.
            return markedTasks;
        }

        /// <summary>
        /// Call this before each new schedule, or counts and marked tasks from the previous run
        /// carry over.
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

        /*
        * Determine if this criteria has  inputs to be processed
        * return True if yes, False if not
        */
        public bool HasInputs()
        {
            return false;
        }

        // return the list of inputs for this criteria
        public List<CriteriaInput> GetInputs()
        {
            // Returns null, not an empty list, which matches HasInputs returning false.
            return null;
        }

        /*
         * Set the values for this criteria inputs in order
         */
        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        /*
        * The following returns, which scoring scale (for example low = good)
        * It is also possible to put in default values for the ranges etc.
        */
        public ScoringStructure GetDefaultScoring()
        {
            // Lower scores grade better. Middle holds the default threshold of 5, and Left and
            // Right stay at zero.
            var s = new ScoringStructure();
            s.GradeType = GradingType.LOWEST_SCORE_FIRST;
            s.Left = 0;
            s.Middle = 5;
            s.Right = 0;

            return s;
        }

        public string HelpFile
        {
            get { return "14ptAssessment.html"; }
        }

        /*
        * This function provides text strings
        * to provide extra details in the tasks pane
        */
        public string AdditionalInformation()
        {
            return "";
        }

        /*
         * Name the measurement this is outputting
        */
        public ScoreType CriteriaScoreType()
        {
            // The score is reported as it stands, without being turned into a percentage.
            return ScoreType.Raw;
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        public bool PublicCriteria
        {
            get { return true; }
        }
    }
}
