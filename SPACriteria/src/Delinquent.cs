using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    /// <summary>
    /// Counts non-summary active tasks that should have started or finished by the status date but
    /// have no matching actual date.
    /// </summary>
    public class Delinquent : ISPACriteria
    {
        #region member variables

        private string lastError = "";

        private int matchCount = 0;

        private List<string> markedTasks = new List<string>();

        private float score = 0.0f;

        private int totalCount = 0;

        #endregion member variables

        #region ISPACriteria members

        public string CriteriaName()
        {
            return "Delinquent Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description() {
            string strDescription = "Tasks that should have started but didn't or should have finished (but didn't).\r\n";
            strDescription += "\r\n";
            strDescription += "Task.Summary is No\r\n";
            strDescription += "and\r\n";
            strDescription += "    Task.Start <= Project.StatusDate\r\n";
            strDescription += "    and\r\n";
            strDescription += "    ActualStart is not set\r\n";
            strDescription += "or\r\n";
            strDescription += "    Task.Finish <= Project.Status\r\n";
            strDescription += "    and\r\n";
            strDescription += "    ActualFinish is not set\r\n";

            return strDescription;
        }

        public string Version() { return CriteriaGlobals.CriteriaVersion; }

        public string id()
        {
            return "{1321B819-9529-4073-9F92-B28D1B1CF0E2}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            DateTime statusDate;
            // Falls back to the current time when there are no tasks or the first task has no
            // status date. Only the first task's StatusDate is consulted.
            statusDate = DateTime.Now;

            if (tasks.Count > 0 && tasks[0].StatusDate != DateTime.MinValue) {
                statusDate = tasks[0].StatusDate;
            }

            CriteriaUtils utils = new CriteriaUtils();
            // A result from Unity other than 1 returns false before Reset runs, so counts and
            // marks from an earlier run remain.
            if (utils.Unity() != 1) {
                return false;
            }

            bool calcResult = true;
            Reset();
            DateTime taskStart, taskFinish, actualStart, actualFinish;
            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive() && !task.Summary)
                {
                    // These MinValue assignments are overwritten straight away by the task's own
                    // dates.
                    taskStart = DateTime.MinValue;
                    taskFinish = DateTime.MinValue;
                    actualStart = DateTime.MinValue;
                    actualFinish = DateTime.MinValue;

                    taskStart = task.Start;
                    taskFinish = task.Finish;
                    actualStart = task.ActualStart;
                    actualFinish = task.ActualFinish;

                    // MinValue in an actual date means that actual was never recorded.
                    if ((taskStart <= statusDate && actualStart == DateTime.MinValue))
                    {
                        ++matchCount; //tasks that should have started but don't have an actual start

                        markedTasks.Add(task.UniqueID);
                    }
                    else if ((taskFinish <= statusDate && actualFinish == DateTime.MinValue))
                    {
                        ++matchCount; //tasks that should have finished but aren't

                        markedTasks.Add(task.UniqueID);
                    }

                    // Always true here, because the outer check already excluded summary tasks.
                    // The total is therefore every active non-summary task.
                    if (!task.Summary)
                    {
                        ++totalCount;
                    }
                }
            }

            return calcResult;
        }

        public float GetScore()
        {
            // Returns matchCount directly. The score field is only ever cleared, never set.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount; ;
        }

        public int GetTotal()
        {
            return totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();

            score = 0.0f;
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
            // No inputs to present. This shouldn't ever be called because SPA will only call this when HasInputs
            // returns true.
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
            // No inputs to write. This shouldn't ever be called because SPA will only call this when GetInputs
            // has informed SPA that inputs exist.
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            defaultScoring.GradeType = GradingType.UserSpecifiedFuzzyLogic;
            defaultScoring.Left = 0.0f;
            defaultScoring.Middle = 1.0f;
            defaultScoring.Right = 0.0f;

            return defaultScoring;
        }

        /// <summary>
        ///     Task additional information not in the tasks[]
        /// </summary>
        public string AdditionalInformation()
        {
            return "";
        }

        /// <summary>
        /// Whether the criteria is comparing a date or a duration.  This affects whether the MetricsCalculator will use the 
        /// generic duration calculation or the generic quantity calculation.  If the criteria has a quantity that we are
        /// comparing - MSL is a duration, CEI is a task count - we should use the quantity score, otherwise we should 
        /// use the generic duration score.
        /// </summary>
        /// <returns></returns>
        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DurationScore;
        }

        public string HelpFile
        {
            get { return "Delinquent.html"; }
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

        #endregion ISPACriteria members
    }
}
