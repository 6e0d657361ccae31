/*
 * Counts active tasks that ZENVANOUtils.IsZENVANOCritical treats as critical and whose predecessor
 * text contains a hyphen, and marks each one by UniqueID. PerformCalculation resets all state
 * first, so each call reports only the list it was given. The getters then return those results
 * until the next call. The score is the raw match count, while the total is every active task in
 * the list.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    public class CriticalWithPredsContainingLeads : ISPACriteria
    {
        #region member variables
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        private int matchCount = 0;
        private int totalCount = 0;
        #endregion member variables


        public string CriteriaName()
        {
            return "Critical Tasks With Predecessors Containing Leads";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Determines if there are tasks on the critical path whose predecessor tasks contain leads.";
        }

        public string Version() {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{2DAF0C8E-33E4-4627-AE33-A4617765ADB5}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            bool calcResult = true;
            Reset();

            foreach (IBelrovelTask task in tasks)
            {
                // Blank rows and inactive tasks are left out.
                if (task.IsNullOrInactive()) continue;
                if (ZENVANOUtils.IsZENVANOCritical(task))
                {
                    // A single hyphen anywhere in the Predecessors text is enough, and the task is
                    // counted once however many links carry one. For example, take 20 active tasks
                    // of which 4 are critical and 1 of those has a hyphen in its predecessors:
                    // matched is 1 and total is 20.
                    if (task.Predecessors.Contains("-"))
                    {
                        ++matchCount;
                        markedTasks.Add(task.UniqueID);
                    }
                }
                // The total counts every active task in the list, critical or not.
                ++totalCount;
            }

            return calcResult;
        }

        public float GetScore()
        {
            // The float score is the match count itself, not a ratio against the total.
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
        
        public bool HasInputs()
        {
            return false;
        }

        public List<CriteriaInput> GetInputs()
        {
            return null;
        }

        public bool IsGeneric { get { return false; } }

        public void SetInputs(List<CriteriaInput> inputs)
        {
            
        }

        public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure defaultScoring;
            defaultScoring = new ScoringStructure();
            // These defaults are fixed values that do not change with what the last calculation
            // found.
            defaultScoring.GradeType = GradingType.FuzzyLogic;
            defaultScoring.Left = 15f;
            defaultScoring.Middle = 25f;
            defaultScoring.Right = 0f;
            defaultScoring.ColorCount = 2;

            return defaultScoring;
        }

        /// <summary>
        ///     Task additional information not in the tasks[]
        /// </summary>
        public string AdditionalInformation()
        {
            return "";
        }
        public string AdditionalTableData { get { return ""; } }
        
        public string HelpFile { get { return ""; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DurationScore;
        }

        public bool PublicCriteria { get { return true; } }
       

        /// <summary>
        /// Reset clears the marked list in place. Because GetMarkedTasks returns this same object,
        /// a list obtained from it earlier is emptied too.
        /// </summary>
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
    }
}
