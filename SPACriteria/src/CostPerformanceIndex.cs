using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria
{
    public class CostPerformanceIndex : ISPACriteria
    {
        private int matchCount;
        private int totalCount;
        private double numeratorTotal;
        private double denominatorTotal;
        private float score;


        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Cost Performance Index";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "The CPI (Cost Performance Index) is an earned value measure that indicates whether a project is over or under budget.  If less than 1.0, the project is over budget, and if greater than 1.00, the project is under budget.  If the value is under 1.0, there may or may not be a problem, and the reasons bear investigation.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{CB4E8DE8-6FAE-4018-BB55-423E767F25D8}";
        }

        //   Name:
        //   CPI Cost Performance Index
        //
        //  Major source:
        //   SPACriteria.dll
        // ---------------------------------------------------------------
        // This criterion replaces the former Project Recovery Potential (PRP) criterion.  
        // It looks at the cost effectiveness on a project to determine when it is unlikely that the project will recover from the Earned Value Variances.
        // BCWP is "Budgeted Cost of Work Performed" while ACWP is "Actual Cost of Work Performed"  
        // CPI = Sum(BCWP) / sum(ACWP)
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Boolean to let the application know if the calc is finished
            bool disabled = false;
            // Boolean value that holds whether this task is a summary
            bool summary;
            // Boolean value that holds whether this task is a milestone
            bool milestone;
            double bcwp;
            double acwp;

            // Reset critical - particularly markedtasks
            Reset();

            // Gain additional functions associated with each object instantiation
            CriteriaUtils cu = new CriteriaUtils();

            // Loop through all tasks specified
            foreach (IBelrovelTask t in tasks)
            {
                if (!t.IsNullOrInactive())
                {
                    summary = t.Summary;

                    milestone = cu.IsMilestoneTask(t);

                    // Only active detail tasks feed the sums. Summaries are excluded, so their
                    // rolled-up values are not counted twice.
                    if (!summary && !milestone)
                    {
                        bcwp = t.BCWP;
                        acwp = t.ACWP;

                        // These sums accumulate across the loop. Reset must zero them first, or a
                        // rerun would add to the previous totals.
                        numeratorTotal += bcwp;
                        denominatorTotal += acwp;

                        totalCount++;

                        // A task is marked whenever its earned value and actual cost differ in
                        // either direction. So the marked list is not limited to over-budget
                        // tasks.
                        if (bcwp != acwp)
                        {
                            matchCount++;
                            markedTasks.Add(t.UniqueID);
                        }
                    }
                }
            }

            // Calc criterion score for the schedule
            if (denominatorTotal > 0)
                score = (float)(numeratorTotal / denominatorTotal);

            return (disabled == false);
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
            return this.markedTasks;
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

        // Error handling
        public string LastError()
        {
            return this.lastError;
        }

        private void ResetLastError()
        {
            this.lastError = "";
        }


        public Boolean HasInputs()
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
            // The score is a ratio here, so the 0.95 threshold and the 0 to 1.5 scale are in CPI
            // units.
            return new ScoringStructure() { GradeType = GradingType.HigherBetter, Left = 0, Middle = 0.95, Right = 0, ScaleLeft = 0, ScaleRight = 1.5, ColorCount = 2 };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public String HelpFile { get { return "CPI.html"; } }

        public Boolean IsGeneric { get { return false; } }

        public Boolean PublicCriteria { get { return true; } }

        public string AdditionalTableData { get { return ""; } }


        public SPACommon.ScoreType CriteriaScoreType()
        {
            return ScoreType.NumberOfTasks;
        }
    }
}
