/*
 * Counts active non-summary tasks whose recorded actual start lies after the project's status
 * date, using today's date when no status date is set. PerformCalculation resets results, scans
 * the list once, marks each matching task's unique ID and counts every active non-summary task in
 * the base. The reported score is the raw match count rather than a percentage. The counts, marked
 * IDs and error text live in fields declared at the end of the class.
 */
using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria.ZENVANO
{
    // Name:
    //   ActualStartInFuture
    //
    //  Source:
    //   SPACriteria.dll
    // ---------------------------------------------------------------
    // Description:
    //   Since an actual start means that the task has physically started, by
    //   definition, it would be in the past.  Tasks that have an actual start date
    //   in the future are inconsistent and indicate unrealistic forecasting.
    //   The sponsoring organization may have a policy regarding this but regardless
    //   a history of inaccurate dates is a strong warning sign.
    public class ActualStartInFuture : SPACommon.ISPACriteria
    {
        public string CriteriaName()
        {
            return "Actual Start in the Future";
        }

        public string Author()
        {
            return SPACriteria.CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Actual dates must reflect when a task started and or completed. They should not be auto-generated and should not exist in the future. An actual finish date cannot be earlier than the actual start date for a task.\r\n\r\nTasks with start / finish dates in the future as a percentage of effort tasks";
        }

        public string Version()
        {
            return SPACriteria.CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{60B1A809-7506-483B-AEB6-B84CC1D99606}";
        }

        public string LastError()
        {
            return lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean disabled, summary;
            DateTime actualStart, statusDate;

            disabled = false;
            Reset();
            matchCount = 0;
            totalCount = 0;

            foreach (IBelrovelTask t in tasks)
            {
                if ((!t.IsNullOrInactive()))
                {
                    actualStart = t.ActualStart;

                    // DateTime.MinValue marks a missing status date, so the comparison falls back
                    // to DateTime.Today, which is the local date at midnight. Because of this, an
                    // actual start later today already counts as in the future. The value is
                    // worked out again for each task but is the same for all of them in a run.
                    statusDate = projectInformation.StatusDate == DateTime.MinValue ? DateTime.Today : projectInformation.StatusDate;

                    // The assignment to summary sits in the first operand of &&, which always
                    // runs, so summary holds this task's flag before the count below uses it. A
                    // task with no actual start (MinValue) never matches. The test is strict, so a
                    // start exactly at the status date is not flagged.
                    if ((summary = t.Summary) == false && actualStart != DateTime.MinValue && actualStart > statusDate)
                    {
                        matchCount++;
                        markedTasks.Add(t.UniqueID);
                    }

                    // Milestones are not filtered, so they can match and count in the base like
                    // any other non-summary task.
                    if (summary == false)
                        totalCount++;
                }
            }

            return !disabled;
        }

        public float GetScore()
        {
            // The raw match count is returned; this class keeps no score field.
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

        public Boolean HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public Boolean IsGeneric
        {
            get { return false; }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {

        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure() { GradeType = GradingType.Range, Left = 15, Middle = 25, Right = 0, ColorCount = 2 };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public String AdditionalTableData
        {
            get { return ""; }
        }

        public String HelpFile
        {
            get { return ""; }
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            return ScoreType.CompletionImpact;
        }

        public Boolean PublicCriteria
        {
            get { return true; }
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            matchCount = 0;
            totalCount = 0;
        }

        private void ResetLastError()
        {
            lastError = "";
        }

        /// <summary>
        /// Reset clears all four of these fields.
        /// </summary>
        private int matchCount;
        private int totalCount;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
    }
}
