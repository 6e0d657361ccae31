/*
 * Counts active tasks that IsZENVANOCritical flags and whose Successors text contains a hyphen,
 * and records each one's UniqueID. PerformCalculation resets the counters, makes one pass over the
 * list and keeps the match count and a total of all active tasks. GetScore returns the match count
 * unchanged, so the score is a count, not a percentage. Unlike CriticalMissingSuccessors, summary
 * tasks are not excluded from matching. Default scoring mirrors that class: GradingType.Below,
 * bounds 15 and 25, and two colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;  

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// <b>Assessment Description: </b>Determines if there are tasks on the critical path whose successors contain leads.
    /// </summary>
    public class CriticalWithSuccContainingLeads : ISPACriteria
    {
        String lastError = "";

        /// <summary>
        /// Reset zeroes both counters before each run, and matchCount doubles as the score.
        /// </summary>
        int matchCount;
        int totalCount;

        List<String> markedTasks = new List<string>();

        public string CriteriaName()
        {
            return "Critical Tasks With Successors Containing Leads.";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Determines if there are tasks on the critical path whose successors contain leads.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{62B210A8-C28D-499D-B359-3A1FDEE73BDB}";
        }

        public String LastError()
        {
            return this.lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool success = true;
            // Without this call, a second run would add onto the previous counts and marked IDs.
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // A "-" anywhere in the successor text is taken as a lead. Blank rows and inactive
                // tasks are left out.
                if (task.IsNullOrInactive()) continue;
                // IsZENVANOCritical is tested first, so Successors is read only for critical
                // tasks. Contains is an ordinal substring test, so one hyphen anywhere in the text
                // matches however many successors are listed, and an empty string never matches.
                if (task.IsZENVANOCritical() && task.Successors.Contains("-")) 
                {
                    this.matchCount++;
                    this.markedTasks.Add(task.UniqueID);
                }
 
                // The total counts every active task in the list.
                this.totalCount++;
            }

            // success is never set to false, so every run that completes returns true.
            return success;
        }

        #region ISPACriteria Members


        /// <summary>
        /// Returns the raw match count, graded Below with bounds 15 and 25.
        /// </summary>
        public float GetScore()
        {
            // Example: 3 matching tasks among 500 active tasks give a score of 3.
            return this.matchCount;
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

        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public bool IsGeneric
        {
            get
            {
                return false;
            }
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.Below
                ,
                Left = 15
                ,
                Middle = 25
                ,
                Right = 0
                ,
                ColorCount = 2
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }

        public string HelpFile
        {
            get { return ""; }
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Score;
        }

        public bool PublicCriteria
        {
            get
            {
                return true;
            }
        }

        public void Reset()
        {
            ResetLastError();
            // Clears the same list that GetMarkedTasks handed out, so a caller's reference is
            // emptied too.
            markedTasks.Clear();
            matchCount = 0;
            totalCount = 0;
        }

        void ResetLastError()
        {
            lastError = "";
        }
        #endregion
    }
}
