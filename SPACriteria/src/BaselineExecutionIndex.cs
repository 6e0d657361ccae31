/*
 * Computes a baseline execution ratio: among active tasks that are neither milestones nor
 * summaries, the number finished divided by the number whose baseline finish falls on or before
 * the status date. PerformCalculation resets the shared counters and puts each task into exactly
 * one branch: no baseline finish, complete, or incomplete but due. It then derives the score, and
 * the getters, AdditionalInformation and AdditionalTableData only read what the last call left.
 * Tasks lacking a baseline finish count on neither side of the ratio and are listed in a
 * tab-separated table instead. Any exception inside the loop becomes lastError and a false return.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SPACommon;

namespace SPACriteria
{
    public class BaselineExecutionIndex : SPACommon.ISPACriteria
    {
        private int finishedCount = 0;
        private int shouldBeFinishedCount = 0;
        private int notFinishedButShouldBeCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        private string additionalInformation = "";
        private string additionalTableData = "";

        public string CriteriaName()
        {
            return "Baseline Execution Index";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Finished tasks as a percentage of tasks that should be finished";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{a773c2bf-a100-4363-ad83-2438027a02f3}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            Reset();

            try
            {
                // The status date comes from the first list entry, so every task is judged against
                // that one date. An empty list falls back to today, and a null first entry throws
                // and is caught below.
                DateTime statusDate = DateTime.Today;
                if(tasks.Count > 0)
                    statusDate = tasks[0].StatusDate;

                CriteriaUtils utils = new CriteriaUtils();
                foreach (var task in tasks)
                {
                    if (task.IsNullOrInactive())
                        continue;

                    var baselineStart = task.BaselineStart;
                    var baselineFinish = task.BaselineFinish;

                    // Milestones and summaries are skipped before the baseline check, so they
                    // never appear in the missing-baseline table either.
                    if (utils.IsMilestoneTask(task) || task.Summary)
                        continue;

                    // DateTime.MinValue marks an unset baseline finish; such tasks are reported
                    // rather than counted.
                    if (baselineFinish == DateTime.MinValue)
                    {
                        // The explanatory header is written only once, on the first task found
                        // missing a baseline.
                        if(additionalInformation.Length == 0)
                            additionalInformation = "The following tasks are missing a baseline finish.  This can cause the BEI calculation to be invalid.\r\n";
                        additionalTableData += task.Name + "\t" + task.StrippedUniqueID() + "\r\n";
                    }
                    else if (utils.IsCompleteTask(task))
                    {
                        // Every complete task counts in the numerator, even one finished ahead of
                        // a baseline that is still in the future, so the ratio can exceed 1.
                        finishedCount++;

                        if (baselineFinish <= statusDate)
                            shouldBeFinishedCount++;
                    }
                    else if (task.BaselineFinish <= statusDate)
                    {
                        shouldBeFinishedCount++;
                        notFinishedButShouldBeCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                }

                // Example: 9 complete tasks, 7 of them with past baselines, plus 3 incomplete
                // tasks with past baselines give 9 / 10 = 0.9. With nothing due the score stays 0.
                if (shouldBeFinishedCount > 0)
                    score = (float)finishedCount / (float)shouldBeFinishedCount;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                retVal = false;
            }

            // This runs outside the try, so the column header is added even after a failure, but
            // only when at least one row was collected.
            if(!string.IsNullOrEmpty(additionalTableData))
                additionalTableData = additionalTableData.Insert(0, "Task\tTask UID\r\n");

            return retVal;
        }

        public float GetScore()
        {
            return score;
        }

        /// <summary>
        /// Matched is the count of due-but-unfinished tasks, the same tasks that go into
        /// markedTasks; total is all tasks due by the status date.
        /// </summary>
        public int GetMatched()
        {
            return notFinishedButShouldBeCount;
        }

        public int GetTotal()
        {
            return shouldBeFinishedCount;
        }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            score = 0;
            finishedCount = 0;
            shouldBeFinishedCount = 0;
            notFinishedButShouldBeCount = 0;
            additionalInformation = "";
            additionalTableData = "";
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

        /// <summary>
        /// Thresholds are on the fraction scale (0.85, 0.95), which matches the ratio the
        /// calculation produces rather than a percentage.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure()
            {
                GradeType = GradingType.GreaterThanEquals,
                Left = 0.85,
                Middle = 0.95,
                Right = 0,
                ColorCount = 3
            };
        }

        public string AdditionalInformation()
        {
            return additionalInformation;
        }

        public string HelpFile { get { return "BaselineExecutionIndex.html"; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.GenericFraction;
        }

        public bool IsGeneric { get { return false; } }

        public bool PublicCriteria { get { return true; } }

        public string AdditionalTableData { get { return additionalTableData; } }
    }
}
