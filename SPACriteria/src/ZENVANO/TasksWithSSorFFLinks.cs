/*
 * Counts start-to-start and finish-to-finish links that touch unfinished active tasks, using a
 * TaskDependencyHelper built from the task list and the project's day duration. For each task
 * below 100 percent complete, it checks each predecessor and successor link the helper lists for
 * it. Each matching link adds one to matchCount and marks the task's UniqueID. The total is every
 * active task, so matched counts links while total counts tasks, and GetScore returns the raw link
 * count.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class TasksWithSSorFFLinks : ISPACriteria
    {
        #region member variables
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        private int matchCount = 0;
        private int totalCount = 0;
        #endregion member variables


        public string CriteriaName()
        {
            return "Tasks With Start to Start or Finish to Finish Links";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Helps identify remaining tasks with Start-to-Start and Finish-to-Finish relationships.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{1481F870-C2D1-471F-88C7-21CDD2160724}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;
            Reset();
            // The helper is built once per calculation, before the loop, from the full list passed
            // in. Its Predecessors and Successors maps are keyed by UniqueID.
            TaskDependencyHelper dependencyHelper = new TaskDependencyHelper(tasks, projectInformation.DayDuration);
            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive()) {
                    continue;
                }

                // Finished tasks still add to the total, but their links are never checked.
                if (task.PercentComplete < 100) {
                    if (dependencyHelper.Predecessors.ContainsKey(task.UniqueID)) {
                        List<string> predList = dependencyHelper.Predecessors[task.UniqueID];
                        foreach (string predItem in predList) {
                            // getTaskRelationship takes the predecessor ID first and the successor
                            // ID second, matching the order used in the successor loop below.
                            if (dependencyHelper.getTaskRelationship(predItem, task.UniqueID) == TaskRelationship.StartToStart ||
                                dependencyHelper.getTaskRelationship(predItem, task.UniqueID) == TaskRelationship.FinishToFinish) {
                                ++matchCount;
                                // This loop adds the ID once per matching predecessor link,
                                // without checking for an existing entry.
                                markedTasks.Add(task.UniqueID);
                            }
                        }
                    }

                    if (dependencyHelper.Successors.ContainsKey(task.UniqueID)) {
                        List<string> successorList = dependencyHelper.Successors[task.UniqueID];
                        foreach (string succItem in successorList) {
                            if (dependencyHelper.getTaskRelationship(task.UniqueID, succItem) == TaskRelationship.StartToStart ||
                                dependencyHelper.getTaskRelationship(task.UniqueID, succItem) == TaskRelationship.FinishToFinish)
                            {
                                // Every matching successor link adds to matchCount even when the
                                // task is already marked. Example: unfinished tasks A and B are
                                // joined by one SS link that the helper lists under both. A's
                                // successor loop and B's predecessor loop each count it, giving
                                // matchCount 2 with A and B marked.
                                ++matchCount;
                                // The check stops this loop from marking a task again when it was
                                // already marked here or in the predecessor loop.
                                if (!markedTasks.Contains(task.UniqueID)) {
                                    markedTasks.Add(task.UniqueID);
                                }
                            }
                        }
                    }
                }


                // The total counts every active task, finished or not, so matches can be higher
                // than the total.
                ++totalCount;
            }

            return calcResult;
        }

        public float GetScore()
        {
            // The score is the link count, not a share of the total.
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
        
        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public bool IsGeneric { get { return false; } }

        public void SetInputs(List<CriteriaInput> inputs)
        {
            
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.FuzzyLogic;
            defaultScoring.Left = 15f;
            defaultScoring.Middle = 25f;
            defaultScoring.Right = 0f;
            defaultScoring.ColorCount = 2;

            return defaultScoring;
        }

        /// <summary>
        ///     Task additional information not in the tasks[]
        /// </summary>
        public string AdditionalInformation()
        {
            return "";
        }
        public string AdditionalTableData { get { return ""; } }
        
        public string HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DurationScore;
        }

        public bool PublicCriteria { get { return true; } }
       

        public void Reset()
        {
            ResetLastError();
            // Clearing in place empties any list already returned by GetMarkedTasks, since it is
            // the same object.
            markedTasks.Clear();

            matchCount = 0;
            totalCount = 0;
        }

        private void ResetLastError()
        {
            lastError = "";
        }
    }
}
