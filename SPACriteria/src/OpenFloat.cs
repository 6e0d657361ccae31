/*
 * Counts unfinished tasks that are neither summaries nor milestones and whose slack satisfies two
 * configurable conditions. The constructor builds four inputs as two (days, operator) pairs, and
 * PerformCalculation reads them back by position, so any list given to SetInputs must keep that
 * layout. Each active candidate adds to totalCount and is marked when
 * CriteriaUtils.SlackConditionMet accepts both pairs against the project's day duration.
 * PerformCalculation does not clear earlier results, so Reset must be called before each new
 * calculation for the counts to cover a single run.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class OpenFloat : ISPACriteria
    {
        #region Private members
        string lastError = "";
        List<string> markedTasks = new List<string>();
        float score;
        int matchCount = 0;
        int totalCount = 0;
        /// <summary>
        /// Ordered as days, operator, days, operator. PerformCalculation reads indexes 0 to 3
        /// directly.
        /// </summary>
        List<CriteriaInput> inputs;
        string additionalInformation = "";
        #endregion

        #region Constructor
        public OpenFloat()
        {
            inputs = new List<CriteriaInput>();
            // Default first pair: 0 days with Between. The second pair, added below, is 20 days
            // with NotGreaterThan.
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Range, 0, CriteriaSubType.Primary));
            inputs.Add(new CriteriaInput("Comparison", CriteriaInputType.DropDown, CriteriaOperatorType.Between, CriteriaSubType.Primary));
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Range, 20, CriteriaSubType.Primary));
            inputs.Add(new CriteriaInput("Comparison", CriteriaInputType.DropDown, CriteriaOperatorType.NotGreaterThan, CriteriaSubType.Primary));
        }
        #endregion

        #region ISPACriteria Public Members

        public string CriteriaName()
        {
            return "Open Float Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Returns the total float for tasks that have no finish date";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{3F6EB95E-4A6D-4c51-B0CC-3C793B7E4D49}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // InputValue is turned into text and parsed as a base-10 integer. If that text is not
            // an integer, Convert.ToInt32 throws FormatException.
            int comp1 = Convert.ToInt32((inputs[0].InputValue).ToString(), 10);
            // This is a direct unboxing cast. It throws InvalidCastException if InputValue holds a
            // value that cannot be unboxed to CriteriaOperatorType.
            CriteriaOperatorType operator1 = (CriteriaOperatorType)inputs[1].InputValue;
            int comp2 = Convert.ToInt32((inputs[2].InputValue).ToString(), 10);
            CriteriaOperatorType operator2 = (CriteriaOperatorType)inputs[3].InputValue;

            CriteriaUtils u = new CriteriaUtils();
            int factorVal = u.Unity();
            // Any value other than 1 from u.Unity() ends the calculation with false before any
            // task is counted.
            if(factorVal != 1)
            {
                return false;
            }
            
            foreach (IBelrovelTask t1 in tasks)
            {
                if (!t1.IsNullOrInactive())
                {
                    // Only tasks still without an actual finish, shown by DateTime.MinValue, that
                    // are neither summaries nor milestones are considered.
                    if (!((Boolean)t1.Summary) && !u.IsMilestoneTask(t1) && (t1.ActualFinish == DateTime.MinValue))
                    {
                        // Both pairs must hold. The && short-circuits, so the second slack check
                        // is skipped when the first fails.
                        if (CriteriaUtils.SlackConditionMet(t1, comp1, operator1, projectInformation.DayDuration) && CriteriaUtils.SlackConditionMet(t1, comp2, operator2, projectInformation.DayDuration))
                        {
                            matchCount++;
                            markedTasks.Add(t1.UniqueID);
                        }
                        // The total counts every candidate, matched or not.
                        totalCount++;
                    }
                }
            }

            return true;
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

        /// <summary>
        /// Zeroes the counts and clears the marked list in place. It leaves the inputs untouched.
        /// </summary>
        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            score = 0;
            matchCount = 0;
            totalCount = 0;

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
        /// A null list is ignored and the current inputs are kept. The given list itself is stored,
        /// not copied, so later changes by the caller affect the next calculation.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
            if (inputs != null)
            {
                this.inputs = inputs;
                // Any input whose SubType is Unset is given Primary; all others keep their own
                // SubType.
                inputs.ForEach(p => p.SubType = p.SubType != CriteriaSubType.Unset ? p.SubType : p.SubType = CriteriaSubType.Primary);
            }
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure d = new ScoringStructure()
            {
                GradeType = GradingType.LessThan,
                Left = 25,
                Middle = 35,
                Right = 0,
            };
            return d;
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
            get { return "OpenFloatTasks.html"; }
        }

        public bool IsGeneric
        {
            get { return true; }
        }   

        public bool PublicCriteria
        {
            get { return true; }
        }

        #endregion
        #region private function implementation

        public string AdditionalTableData
        {
            get { return ""; }
        }

        private void ResetLastError()
        {
            lastError = "";
        }
        #endregion
    }
}
