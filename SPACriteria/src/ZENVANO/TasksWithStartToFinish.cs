/*
 * Counts start-to-finish links leaving unfinished active tasks. PerformCalculation resets the
 * counters and builds a TaskDependencyHelper over the task list. For each active task below 100
 * percent complete, it looks up the task's successor IDs and asks the helper for the relationship
 * type of each link. The match count grows per link while each task is marked once, and every
 * active task adds to the total, so GetScore, which returns the raw link count, can exceed
 * GetTotal.
 */
using SPACommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// <b>Assessment Description: </b>Helps determine if the activities are sequenced using network logic and if the majority of the relationships finish-to-start.
    /// </summary>
    public class TasksWithStartToFinish : ISPACriteria
    {
        String lastError = "";

        int matchCount;
        int totalCount;

        List<String> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Tasks With Start to Finish Links";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Helps determine if the activities are sequenced using network logic and if the majority of the relationships finish-to-start.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{AB9CA219-039E-4BFF-9184-154DA823A2D6}";
        }

        public String LastError()
        {
            return this.lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();

            // Built once per run from the full list passed in, along with
            // projectInformation.DayDuration. A null projectInformation throws here.
            TaskDependencyHelper helper = new TaskDependencyHelper(tasks, projectInformation.DayDuration);

            foreach (IBelrovelTask task in tasks)
            {
                // Blank rows and inactive tasks are neither matched nor counted.
                if (task.IsNullOrInactive())
                {
                    continue;
                }

                if (task.PercentComplete < 100)
                {
                    // Tasks with no entry in helper.Successors contribute only to the total.
                    if (helper.Successors.ContainsKey(task.UniqueID))
                    {
                        List<string> ids = helper.Successors[task.UniqueID];
                        foreach (string pID in ids)
                        {
                            // Each start-to-finish link adds one to the count. A task with three
                            // such links adds 3 to the count but is marked only once.
                            if (helper.getTaskRelationship(task.UniqueID, pID) == TaskRelationship.StartToFinish)
                            {
                                this.matchCount++;
                                // The Contains check keeps the marked list free of duplicates. It
                                // scans the list, so its cost grows with the number of marked
                                // tasks.
                                if (!this.markedTasks.Contains(task.UniqueID))
                                {
                                    this.markedTasks.Add(task.UniqueID);
                                }
                            }
                        }
                    }
                }
                // The total is incremented for every active task, complete tasks included.
                this.totalCount++;
            }

            return success;
        }

        #region ISPACriteria Members


        public float GetScore()
        {
            // Returns the link count, not a percentage: two active tasks with three
            // start-to-finish links each give a score of 6 against a total of 2.
            return this.matchCount;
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
            get
            {
                return false;
            }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        /// <summary>
        /// A new structure is built per call, so a caller editing the returned defaults does not
        /// affect later calls.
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
                ,
                ColorCount = 2
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        public string HelpFile
        {
            get { return ""; }
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Score;
        }

        public bool PublicCriteria
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Called at the start of PerformCalculation. It clears the marked list in place, so
        /// earlier references from GetMarkedTasks see it emptied.
        /// </summary>
        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            matchCount = 0;
            totalCount = 0;
        }

        void ResetLastError()
        {
            lastError = "";
        }
        #endregion
    }
}
