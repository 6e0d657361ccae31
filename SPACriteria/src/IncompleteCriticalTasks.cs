/*
 * Computes what percent of active incomplete tasks are critical, as one pluggable scoring
 * criterion. PerformCalculation first calls Reset, then walks the task list once. It counts
 * matches through CriteriaUtils.IsIncompleteCriticalTask, counts the denominator through
 * CriteriaUtils.IsIncompleteTask, and records the UniqueID of each match. The counts, the
 * percentage and the marked IDs stay in instance fields that the Get methods read afterward, so
 * they reflect only the latest run. The criterion takes no inputs.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class IncompleteCriticalTasks : ISPACriteria
    {
        String lastError = "";

        int matchCount;
        int totalCount;
        float score;

        /// <summary>
        /// Handed to callers by reference through GetMarkedTasks. Reset clears this same list
        /// rather than replacing it, so a list obtained earlier is emptied by the next
        /// PerformCalculation.
        /// </summary>
        List<String> markedTasks = new List<string>();

        #region ISPACriteria Members

        public string CriteriaName()
        {
            return "Incomplete Critical Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            string temp = "The Critical Path is one of the most important areas of the program schedule. It is usually the most difficult, time-consuming, and technically challenging portion of the schedule. It should represent a small portion of the overall program schedule.\r\n\r\n";
            temp += "This score measures the percent of all incomplete tasks that are critical.";
            return temp;
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{524E04BA-9243-44de-9C6E-692998D91DA5}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            // Clearing first keeps counts and marked IDs from a previous run from adding to this
            // one.
            Reset();

            CriteriaUtils util = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    if (util.IsIncompleteCriticalTask(task))
                    {
                        this.matchCount++;
                        this.markedTasks.Add(task.UniqueID);
                    }

                    // This check is independent of the one above: a task adds to totalCount
                    // whenever IsIncompleteTask accepts it, whether or not it was also matched.
                    if (util.IsIncompleteTask(task))
                    {
                        totalCount++;
                    }
                }
            }

            // With no incomplete tasks the score stays at the 0 set by Reset instead of dividing
            // by zero. The float cast keeps the division from truncating: 3 matches of 40 gives
            // 0.075 * 100 = 7.5, where integer division would give 0.
            if (this.totalCount > 0)
            {
                this.score = ((float)this.matchCount / this.totalCount) * 100;
            }

            return success;
        }

        public float GetScore()
        {
            return this.score;
        }

        public int GetMatched()
        {
            return this.matchCount;
        }

        public int GetTotal()
        {
            return this.totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return this.markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            
            this.score = 0.0f;
            this.matchCount = 0;
            this.totalCount = 0;
        }

        public string LastError()
        {
            return this.lastError;
        }

        void ResetLastError()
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
        /// A new ScoringStructure is built on every call, so a caller that edits the returned
        /// defaults does not change what later calls return.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.Below
                ,
                Left = 15
                ,
                Middle = 25
                ,
                Right = 0
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Efficiency;
        }

        public string HelpFile
        {
            get { return "IncompleteCriticalTasks.html"; }
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        public bool PublicCriteria
        {
            get
            {
                return true;
            }
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }
        #endregion
    }
}
