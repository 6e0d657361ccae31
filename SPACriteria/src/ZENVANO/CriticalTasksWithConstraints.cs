using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria.ZENVANO
{
    // Name:
    //   CriticalTasksWithConstraints
    //
    //  Major source:
    //   SPACriteria.dll
    // ---------------------------------------------------------------
    // Description:
    //   This routine will determine if any tasks on the critical path 
    //   have constraints
    public class CriticalTasksWithConstraints : SPACommon.ISPACriteria
    {
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        // Holds number of matched tasks
        private int matchCount;

        // Holds number of total tasks compared agains
        private int totalCount;

        public string CriteriaName()
        {
            return "Critical Tasks With Constraints";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Identifies tasks along the critical path that have constraints.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{5AB496E3-343E-4E97-BBD3-28A723A5629C}";
        }

        public string LastError()
        {
            return this.lastError;
        }

        public Boolean PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            Boolean result = true;

            // Reset critical - particularly markedtasks
            Reset();

            // Get all critical tasks which exhibit constraints.
            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive())
                {
                    continue;
                }

                // Any constraint other than As Soon As Possible counts. Criticality is decided by
                // ZENVANOUtils.IsZENVANOCritical.
                if (ZENVANOUtils.IsZENVANOCritical(t) && t.ConstraintType != ConstraintType.AsSoonAsPossible)
                {
                    matchCount++;
                    markedTasks.Add(t.UniqueID);
                }

                // The total counts every active task in the list. The score is the raw match count.
                totalCount++;
            }

            return result;
        }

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
            return this.markedTasks;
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

        public string AdditionalTableData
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

        // Error routines
        private void ResetLastError()
        {
            this.lastError = "";
        }
    }
}
