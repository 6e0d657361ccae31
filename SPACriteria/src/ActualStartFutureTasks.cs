/*
 * Counts active non-summary tasks whose actual start or actual finish lies after the project's
 * status date, or after today when no status date is set. PerformCalculation first clears the
 * previous run through Reset, then walks the task list once. It records each offending task's
 * UniqueID and turns the count into a percentage of the non-summary total. GetMatched, GetTotal,
 * GetScore and GetMarkedTasks read these values back, so they only reflect the latest calculation.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class ActualStartFutureTasks : ISPACriteria
    {
        #region ISPACriteria Members

        /// <summary>
        /// Results of the latest run. Reset zeroes all of them at the start of every
        /// PerformCalculation, so one run's numbers never carry into the next.
        /// </summary>
        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        /// <summary>
        /// GetMarkedTasks hands out this same list instance and Reset clears it in place, so a
        /// caller who keeps the reference will see it emptied on the next calculation.
        /// </summary>
        private List<string> markedTasks = new List<string>();
        private List<CriteriaInput> inputs;

        public ActualStartFutureTasks()
        {
            // Builds one Date input whose default is DateTime.MinValue formatted with
            // ToShortDateString, so its text follows the current culture's short date pattern.
            inputs = new List<CriteriaInput>();            
            inputs.Add(new CriteriaInput("Date", CriteriaInputType.Date, DateTime.MinValue.ToShortDateString()));
        }

        public string CriteriaName()
        {
            return "Actual Start / Finish Dates in the Future";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Actual dates must reflect when a task started and or completed. They should not be auto-generated and should not exist in the future. An actual finish date cannot be earlier than the actual start date for a task."
                + System.Environment.NewLine + System.Environment.NewLine + "Tasks with start / finish dates in the future as a percentage of effort tasks";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{A10B0F77-090A-40f5-9793-3436AC061766}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // MinValue marks an unset status date. In that case the cutoff is DateTime.Today,
            // which carries a midnight time, so an actual date at any time later today already
            // counts as in the future.
            DateTime statusDate = DateTime.Today;
            if (projectInformation.StatusDate != DateTime.MinValue)
            {
                statusDate = projectInformation.StatusDate;
            }
            
            CriteriaUtils utils = new CriteriaUtils();
            bool success = true; //if something exceptional happens with your criteria, set this to false
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                if (task.IsNullOrInactive())
                {
                    continue;
                }
                bool summary = task.Summary;
                bool milestone = utils.IsMilestoneTask(task);
                DateTime actualFinish = task.ActualFinish;
                DateTime actualStart = task.ActualStart;

                if (!summary)
                {
                    // The comparison is strict, so a date equal to the cutoff is not flagged.
                    // Unset actuals are DateTime.MinValue and can never exceed the cutoff. A task
                    // with both dates in the future is still counted once.
                    if (actualStart > statusDate || actualFinish > statusDate)
                    {
                        matchCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                }
                if (!task.Summary)
                {
                    // The denominator takes every active non-summary task, whether or not it has
                    // any actual dates.
                    totalCount++;
                }

            }

            if (totalCount > 0)
            {
                // Example: 3 flagged tasks out of 40 non-summary tasks gives 3 / 40 * 100 = 7.5.
                // With no non-summary tasks the guard leaves score at the 0 set by Reset instead
                // of dividing by zero.
                score = ((float)matchCount / (float)totalCount) * 100.0f;
            }

            return success;
        }

        public float GetScore()
        {
            // Returns the matched-task count converted to float, not the percentage held in score.
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal() { return totalCount; }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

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
            return new ScoringStructure() { GradeType = GradingType.Percent, Left = 0, Middle = 1, Right = 0 };
        }

        public string AdditionalInformation()
        {

            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Quality;
        }

        public string HelpFile
        {
            get
            {
                return "ActualStartFinishDatesInFuture.html";
            }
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

        #endregion
    }
}
