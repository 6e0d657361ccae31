/*
 * Measures the percent of active non-summary tasks that have not started although all of their
 * predecessors have. PerformCalculation resets the counters and builds a TaskDependencyHelper for
 * the predecessor lists plus a UniqueID-to-task dictionary, then walks the tasks once. Every
 * active non-summary task adds to the total. A task is matched when it passes the CriteriaUtils
 * predecessor and start checks and none of its predecessors passes PctLT100. Results sit in
 * instance fields read by the Get methods after the run, and the criterion takes no inputs.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class PredsCompleteNotStarted : ISPACriteria
    {
        String lastError = "";

        int matchCount;
        int totalCount;
        float score;

        List<String> markedTasks = new List<string>();

        #region ISPACriteria Members

        public string CriteriaName()
        {
            return "Predecessors Complete Task Not Started";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Schedule progress should drive the end dates of the program. Not scheduling forward or leaving incomplete work in the past does not allow for a true picture of the project status and projected end date.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{8368B679-A677-4251-BE49-49FFA82D3342}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();

            CriteriaUtils util = new CriteriaUtils();

            // create helper to get predecessor ids
            TaskDependencyHelper helper = new TaskDependencyHelper(tasks, projectInformation.DayDuration);

            // Maps the string form of each UniqueID to its task so predecessor IDs from the helper
            // can be resolved. Dictionary.Add throws on a duplicate key, so UniqueIDs must be
            // distinct among the non-null tasks.
            Dictionary<String, IBelrovelTask> tasksToUIDs = new Dictionary<String, IBelrovelTask>();

            // init TasksToUiDs map
            foreach (IBelrovelTask task in tasks)
            {
                // Only null entries are skipped here, so inactive tasks are still in the map and
                // can be looked up when they appear as predecessors.
                if (task != null)
                {
                    tasksToUIDs.Add(task.UniqueID.ToString(), task);
                }
            }


            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    bool isSummary = task.Summary;
                    if (!isSummary)
                    {
                        // The denominator includes every active non-summary task, even ones that
                        // the predecessor checks below rule out.
                        this.totalCount++;

                        // get preds
                        if (!util.IsMissingPredecessors(task))
                        {
                            // evaluate preds
                            bool match = true;
                            // A task with no entry in helper.Predecessors, or one that fails
                            // PctEqZero, is counted in the total but can never match.
                            if (util.PctEqZero(task) && helper.Predecessors.ContainsKey(task.UniqueID.ToString()))
                            {
                                List<String> predecessorUIDs = helper.Predecessors[task.UniqueID.ToString()];

                                foreach (String predUID in predecessorUIDs)
                                {
                                    // The indexer throws KeyNotFoundException if a predecessor ID
                                    // is not among the supplied tasks.
                                    IBelrovelTask predecessor = tasksToUIDs[predUID];
                                    if (util.PctLT100(predecessor))
                                    {
                                        // One predecessor that passes PctLT100 is enough to rule
                                        // the task out, so the loop stops at the first one found.
                                        match = false;
                                        break;
                                    }
                                }
                                // An empty predecessor list leaves match true, so such a task is
                                // matched.
                                if (match)
                                {
                                    this.matchCount++;
                                    this.markedTasks.Add(task.UniqueID);
                                }
                            }
                        }
                    }
                }
            }

            // Percent of counted tasks that matched; for example 6 matches of 24 gives 6 / 24 *
            // 100 = 25. The float cast avoids integer division, and the score stays 0 when no task
            // was counted.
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

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.AboveAndBelow
                ,
                Left = 10
                ,
                Middle = 15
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
            get { return "PredsCompleteTaskNotStarted.html"; }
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
