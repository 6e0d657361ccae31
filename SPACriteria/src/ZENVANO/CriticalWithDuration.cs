/*
 * Counts active non-summary tasks that are critical and unfinished and whose duration in days
 * meets a configurable comparison, 66 days with GreaterThan by default. PerformCalculation resets
 * the counters and reads the two inputs by position. For each active task it first checks the
 * duration through CriteriaUtils.DurationEvaluation, then requires IsZENVANOCritical and a
 * non-summary task. GetScore returns the match count itself, not a percentage.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria.ZENVANO
{
    public class CriticalWithDuration : ISPACriteria
    {
        String lastError = "";

        int matchCount;
        int totalCount;
        float score;

        /// <summary>
        /// Returned by reference from GetMarkedTasks and cleared in place by Reset, so earlier
        /// references see the next run's contents.
        /// </summary>
        List<String> markedTasks = new List<string>();

        /// <summary>
        /// Index 0 holds the day count and index 1 the operator, and PerformCalculation reads them
        /// by these positions.
        /// </summary>
        public CriticalWithDuration()
        {
            inputs = new List<CriteriaInput>();
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Integer, 66));
            inputs.Add(new CriteriaInput("Comparison", CriteriaInputType.CriteriaOperatorType, CriteriaOperatorType.GreaterThan));
        }

        public string CriteriaName()
        {
            return "Critical Duration Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies tasks that are non-summary and critical with the specified duration.  The default is greater than 66 days.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{2A1A5814-E0CE-4470-B5B6-4B331E509EA3}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            Reset();

            // Get input values
            int startInterval = System.Convert.ToInt32(inputs[0].InputValue.ToString(), 10);
            // The Days entry, read into startInterval above, is parsed as base-10 text through
            // ToString, and the operator is cast directly. A replacement input list must therefore
            // keep the Days entry first and a CriteriaOperatorType value second.
            CriteriaOperatorType comparisonOperator = (CriteriaOperatorType)inputs[1].InputValue;

            CriteriaUtils util = new CriteriaUtils();

            foreach (IBelrovelTask task in tasks)
            {
                if (!task.IsNullOrInactive())
                {
                    // The comparison is made in DurationUnits.Days, with
                    // projectInformation.DayDuration passed along for the conversion. A null
                    // projectInformation throws here.
                    if (util.DurationEvaluation(task, DurationUnits.Days, comparisonOperator, startInterval, projectInformation.DayDuration))
                    {
                        bool isSummary = task.Summary;
                        // IsZENVANOCritical requires Critical and PercentComplete below 100, so a
                        // critical task at 100 percent is not matched, nor is any summary task.
                        if (task.IsZENVANOCritical() && !isSummary)
                        {
                            this.matchCount++;
                            this.markedTasks.Add(task.UniqueID);
                        }
                    }

                    // The total counts every active task, including summaries and tasks that fail
                    // the duration or critical tests.
                    this.totalCount++;
                }
            }

            return success;
        }

        #region ISPACriteria Members


        /// <summary>
        /// Returns the raw match count as a float; for example, 4 matching tasks give a score of 4
        /// regardless of the total.
        /// </summary>
        public float GetScore()
        {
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
            return true;
        }

        private List<CriteriaInput> inputs;

        public List<CriteriaInput> GetInputs()
        {
            return inputs;
        }

        /// <summary>
        /// A null list is ignored. Otherwise the list is taken as is and read by position on the
        /// next run.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
            if (inputs != null)
            {
                this.inputs = inputs;
            }
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.AboveAndBelow
                ,
                Left = 25
                ,
                Middle = 35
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
            get { return ""; }
        }

        public bool IsGeneric
        {
            get { return true; }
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
