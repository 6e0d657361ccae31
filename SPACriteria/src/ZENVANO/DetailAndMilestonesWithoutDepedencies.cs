/*
 * Counts unfinished detail tasks that lack a predecessor or a successor. PerformCalculation resets
 * the counters and walks the tasks once, and every active task adds to the total. A task is
 * matched when it is not a summary, not recurring, below 100 percent complete, and its
 * Predecessors or Successors text is null or empty. GetScore returns the match count itself rather
 * than a percentage, and the criterion takes no inputs.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria.ZENVANO
{
    public class DetailAndMilestonesWithoutDepedencies : ISPACriteria
    {
        String lastError = "";

        int matchCount;
        int totalCount;

        List<String> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Detail and Milestone Tasks Without Dependencies";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{3B343269-38A2-4C14-8E2F-0ABBC46D7A82}";
        }

        public String LastError()
        {
            return this.lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    // Summary, recurring and complete tasks are still counted in the total below
                    // but can never match.
                    if (!task.Summary && !task.Recurring && task.PercentComplete < 100)
                    {
                        // Either side missing is enough: a task with predecessor text "3" but
                        // empty Successors text is matched, and one with both filled is not.
                        if (String.IsNullOrEmpty(task.Predecessors) || String.IsNullOrEmpty(task.Successors))
                        {
                            this.matchCount++;
                            this.markedTasks.Add(task.UniqueID);
                        }
                    }
                    // The total does not depend on the filters above, so it equals the number of
                    // active tasks.
                    this.totalCount++;
                }
            }

            return success;
        }

        public float GetScore()
        {
            // With 5 matches out of 200 active tasks the score is 5, not 2.5.
            return matchCount;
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
            get
            {
                return false;
            }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        /// <summary>
        /// A new structure is built per call, so edits made by the caller do not carry over.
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
        /// Runs at the start of each PerformCalculation, so results describe only the latest task
        /// list. The marked-task list is cleared in place, so references handed out by
        /// GetMarkedTasks are emptied too.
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
    }
}
