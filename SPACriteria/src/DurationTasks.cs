/*
 * Measures what share of incomplete effort tasks have a duration, in days, that satisfies a
 * configurable comparison against a configurable day count. The constructor creates the two inputs
 * with defaults of 20 days and greater-than. SetInputs can replace them, and PerformCalculation
 * reads them by position at its start. Each active task is tested for completeness, effort and
 * duration range through CriteriaUtils, using the project's day length. Only tasks that are effort
 * and not complete enter either count, and the score is a percentage from 0 to 100.
 */
using SPACommon;
using System.Collections.Generic;
using System;

namespace SPACriteria
{
    public class DurationTasks : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        /// <summary>
        /// Order matters: index 0 is read as the day count and index 1 as the operator.
        /// </summary>
        private List<CriteriaInput> inputs;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public DurationTasks()
        {
            inputs = new List<CriteriaInput>();
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Int, 20));
            inputs.Add(new CriteriaInput("Comparison", CriteriaInputType.Operator, CriteriaOperatorType.GreaterThan));
        }

        public string CriteriaName()
        {
            return "Duration Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
              return "Incomplete Tasks with a duration that meets the specified inputs as a percentage of incomplete effort tasks";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{18824EA7-67BE-4894-8419-DE20FE4C5454}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool retVal = true;

            Reset();

            // The day value is converted through its string form in base 10. A non-numeric value
            // throws, and with no try block here the exception leaves PerformCalculation.
            int days = Convert.ToInt32(inputs[0].InputValue.ToString(), 10);
            // The input value must hold a CriteriaOperatorType, or this cast throws.
            CriteriaOperatorType oper = (CriteriaOperatorType)inputs[1].InputValue;

            CriteriaUtils utils = new CriteriaUtils();
            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                    continue;

                bool isComplete = utils.IsCompleteTask(t);
                // if it is effort, but not complete
                bool isEffort = utils.IsEffortTask(t, projectInformation.DayDuration);
       
                // This is evaluated for every active task, but it only counts when the task is
                // also incomplete effort.
                bool inRange = utils.DurationEvaluation(t, DurationUnits.Days, oper, days, projectInformation.DayDuration);
                if (inRange)
                {
                    if (isEffort && !isComplete)
                    {
                        matchCount++;
                        markedTasks.Add(t.UniqueID);
                    }
                }

                // The denominator counts incomplete effort tasks only, as the numerator does.
                if (isEffort &&
                    !isComplete)
                {
                    totalCount++;
                }
            }

            // Example: 40 incomplete effort tasks with 10 over the limit give 10 / 40 * 100 = 25.
            // With no such tasks the score remains 0.
            if (totalCount > 0)
                score = ((float)matchCount / totalCount) * 100;

            return retVal;
        }

        public float GetScore()
        {
            return score;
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
            return true;
        }

        public List<CriteriaInput> GetInputs()
        {
            return inputs;
        }

        /// <summary>
        /// A null list is ignored and the current inputs are kept. A replacement list must keep the
        /// Days, Comparison order.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
            if(inputs != null)
                this.inputs = inputs;
        }

        /// <summary>
        /// Grades with less-than on the percentage, with thresholds of 25 and 35.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure()
            {
                GradeType = GradingType.LessThan,
                Left = 25,
                Middle = 35,
                Right = 0
            };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { get { return "DurationGeneral.html"; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Percentage;
        }

        public bool IsGeneric { get { return true; } }

        public bool PublicCriteria { get { return true; } }
    }
}
