/*
 * Flags summary tasks whose outline children do not line up with the summary's baseline dates,
 * together with any child that lies outside those dates. PerformCalculation resets the counters,
 * then walks every active task, and for each summary compares each direct outline child's baseline
 * start and finish with the parent's. AddUnique is the only way into markedTasks, so each task is
 * flagged and counted at most once per run. totalCount counts every active task, summary or not.
 * GetScore returns the number of flagged tasks, not a percentage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;

namespace SPACriteria
{
    public class BaselineVerticalScheduleIntegration : ISPACriteria
    {
        #region Private members
        // ============================================================
        // Private members
        // ------------------------------------------------------------
        private string lastError = "";
        /// <summary>
        /// Number of distinct task IDs flagged in the current run. Only AddUnique and Reset change
        /// it, so after a run it equals markedTasks.Count.
        /// </summary>
        private int matchCount = 0;
        private int totalCount = 0;
        private float score;
        private List<string> markedTasks = new List<string>();

        #endregion

        public string CriteriaName()
        {
            return "Baseline Vertical Schedule Integration Error";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Looks at each summary task and makes sure that the next level tasks all roll up.  The calculation compares the baseline start and finish dates of the summary tasks to those of the lower level details tasks.  Note: the task count represents the number of child tasks that are in issue, however, the display will show the corresponding summary tasks for reference purposes.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{7FBB3468-EDF5-49b3-914C-2028FCBC0776}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();
            CriteriaUtils u = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    // Both flags start false for each task and become true once any child shares
                    // the parent's baseline start or finish. A summary with no outline children
                    // keeps both false and is therefore flagged.
                    bool isBSmatch = false;
                    bool isBFmatch = false;
                    if (task.Summary)
                    {
                        foreach (IBelrovelTask child in task.OutlineChildren)
                        {
                            bool isOutOfBounds = false;
                            // Equality compares the full DateTime value, so a child starting on
                            // the same day but at a different time does not count as a match.
                            if (child.BaselineStart == task.BaselineStart)
                            {
                                isBSmatch = true;
                            }
                            if (child.BaselineFinish == task.BaselineFinish)
                            {
                                isBFmatch = true;
                            }
                            // A child is out of bounds if it starts before or finishes after its
                            // parent. For example, a parent with a baseline from day 1 to day 10
                            // and a child from day 6 to day 12 fail the finish test, so the child
                            // and the parent are both flagged.
                            if (child.BaselineStart < task.BaselineStart)
                            {
                                isOutOfBounds = true;
                            }
                            if (child.BaselineFinish > task.BaselineFinish)
                            {
                                isOutOfBounds = true;    
                            }
                            if (isOutOfBounds)
                            {
                                AddUnique(child);
                                AddUnique(task);
                            }
                        }
                        // Runs after all children have been seen. The summary is flagged unless
                        // some child starts exactly with it and some child, possibly another one,
                        // finishes exactly with it. Children running day 1 to 5 and day 6 to 10
                        // under a parent running day 1 to 10 pass.
                        if (isBSmatch == false || isBFmatch == false)
                        {
                            AddUnique(task);
                        }
                    }
                    // Every active task adds to the total, including non-summary tasks that are
                    // never compared.
                    totalCount++;
                }
            }

            return success;
        }

        /// <summary>
        /// Adds and counts an ID only the first time it is seen. A parent flagged by several
        /// children, or by both the bounds test and the match test, is therefore counted once.
        /// Contains scans the list linearly.
        /// </summary>
        public void AddUnique(IBelrovelTask task)
        {
            if (!markedTasks.Contains(task.UniqueID))
            {
                matchCount++;
                markedTasks.Add(task.UniqueID);
            }
        }

        /// <summary>
        /// Returns the flagged count as a float rather than a ratio to totalCount, in line with
        /// CriteriaScoreType returning CriteriaScore.
        /// </summary>
        public float GetScore()
        {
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

        /// <summary>
        /// Clears the same list instance that GetMarkedTasks hands out, so a reference taken before
        /// a new calculation sees its contents replaced.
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
            ScoringStructure ss = new ScoringStructure()
            {
                GradeType = GradingType.Binary,
                Left = 0,
                Middle = 1,
                Right = 0,
            };
            return ss;
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.CriteriaScore;
        }

        public string HelpFile
        {
            get { return "BaselineVerticalScheduleIntegration.html"; }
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
