/*
 * Computes a ratio between two task fields chosen through the inputs, by default a number field
 * over a cost field. PerformCalculation resolves both field definitions from the current inputs,
 * then resets the counters. For each active task that is neither summary nor milestone, it reads
 * both values through the project's task provider and adds them to running totals. It marks the
 * task when its numerator is below its denominator. The score is the sum of numerators divided by
 * the sum of denominators, so large tasks weigh more than small ones, and a missing value stops
 * the run early.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace SPACriteria
{
    public class PerformanceIndex : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private int totalCount = 0;
        private double numeratorTotal = 0;
        private double denominatorTotal = 0;
        private float score = 0;
        private List<CriteriaInput> inputs;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public PerformanceIndex()
        {
            // Index 0 is always read as the numerator and index 1 as the denominator.
            inputs = new List<CriteriaInput>();
            inputs.Add(new CriteriaInput("Numerator", CriteriaInputType.Field, CriteriaFieldType.Number));
            inputs.Add(new CriteriaInput("Denominator", CriteriaInputType.Field, CriteriaFieldType.Cost));
        }

        public string CriteriaName()
        {
            return "Performance Index";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "The ratio of two fields selectable through criteria input";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{6ff4c1c3-39df-4cc8-b239-73a18a5dc54c}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // These are resolved before Reset, from whatever list SetInputs last supplied.
            CriteriaFieldDefinition numerator = CriteriaUtils.GetFieldDefinition(inputs[0]);
            CriteriaFieldDefinition denominator = CriteriaUtils.GetFieldDefinition(inputs[1]);

            bool retVal = true;

            Reset();

            CriteriaUtils utils = new CriteriaUtils();
            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                    continue;

                bool isSummary = t.Summary;
                bool isMilestone = utils.IsMilestoneTask(t);
                if (!isSummary && !isMilestone)
                {
                    double numeratorValue = 0;
                    double denominatorValue = 0;
                    object val = projectInformation.TaskProvider.GetFieldValue(numerator, t);
                    // A null value aborts the whole calculation with false, and lastError names
                    // the task. Because this happens after Reset, the message and the totals
                    // gathered so far stay in place until the next call.
                    if (val == null)
                    {
                        lastError = "Error obtaining value from numerator field.  Task name: " + t.Name;
                        return false;
                    }
                    else
                        numeratorValue = Convert.ToDouble(val);
                    val = projectInformation.TaskProvider.GetFieldValue(denominator, t);
                    if (val == null)
                    {
                        lastError = "Error obtaining value from denominator field.  Task name: " + t.Name;
                        return false;
                    }
                    else
                        denominatorValue = Convert.ToDouble(val);
                    numeratorTotal += numeratorValue;
                    denominatorTotal += denominatorValue;
                    totalCount++;

                    // Example: task A with 50 and 100 is marked and task B with 90 and 60 is not;
                    // the score is 140 / 160 = 0.875.
                    if (numeratorValue < denominatorValue)
                    {
                        matchCount++;
                        markedTasks.Add(t.UniqueID);
                    }
                }
            }

            // A zero or negative denominator total leaves the score at 0 instead of dividing.
            if (denominatorTotal > 0)
                score = (float)(numeratorTotal / denominatorTotal);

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
            numeratorTotal = 0;
            denominatorTotal = 0;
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

        public void SetInputs(List<CriteriaInput> inputs)
        {
            if (inputs != null)
                this.inputs = inputs;
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure()
            {
                GradeType = GradingType.GreaterThanEquals,
                Left = 0.85,
                Middle = 0.95,
                Right = 0
            };
        }
        
        public string AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData { get { return ""; } }

        public string HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.GenericFraction;
        }

        public bool IsGeneric { get { return true; } }

        public bool PublicCriteria { get { return true; } }
    }
}
