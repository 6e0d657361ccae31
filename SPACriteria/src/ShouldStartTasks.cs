/*
 * Counts active, non-summary tasks that should be under way by the cutoff but are not. These are
 * tasks never started whose planned start has passed, and started tasks with no actual finish
 * whose resume date has passed. The cutoff is the project status date, or the current moment when
 * no status date is set. The score is the raw count, and the marked list holds the same tasks. It
 * takes no inputs and always returns true.
 */
using SPACommon;
using System;
using System.Collections.Generic;

// This is the namespace that the criteria is loaded into
namespace SPACriteria
{
    // This class name MUST be the same as the filename MINUS the file extension
    public class ShouldStartTasks : SPACommon.ISPACriteria
    {
        private int matchCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();

        public ShouldStartTasks()
        {
        }

        public string CriteriaName()
        {
            return "Should Start Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "A count of tasks that have a start date that have passed.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{648D90A5-B09D-4931-9C9F-CAF10F850995}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            DateTime yesterday = DateTime.MinValue;
            CriteriaUtils utils = new CriteriaUtils();

            // DateTime.MinValue means the project has no status date, so the current moment is
            // used instead.
            yesterday = DateTime.Now;
            if (projectInformation.StatusDate != DateTime.MinValue)
                yesterday = projectInformation.StatusDate;

            TaskDependencyHelper helper = new TaskDependencyHelper(tasks, projectInformation.DayDuration);
            Dictionary<string, IBelrovelTask> tasksDict = new Dictionary<string, IBelrovelTask>();
            foreach (IBelrovelTask t in tasks)
            {
                if (t != null)
                    tasksDict.Add(t.UniqueID.ToString(), t);
            }

            bool retVal = true;

            // Reset runs after the task dictionary is built and clears the counters, the marked
            // list and lastError.
            Reset();

            foreach (IBelrovelTask t in tasks)
            {
                if (t.IsNullOrInactive() || t.Summary)
                    continue;

                // Unset actual dates are DateTime.MinValue, which is how started and finished
                // tasks are told apart below.
                DateTime finishDate = t.ActualFinish;
                DateTime start = t.ActualStart;
                DateTime plannedStart = t.Start;
                DateTime plannedResume = t.Resume;

                bool found = false;
                if (!found)
                {
                    // The second group counts tasks that have neither started nor finished and
                    // whose planned start falls before the cutoff. The first group catches started,
                    // unfinished tasks whose resume date is past.
                    if ((start != DateTime.MinValue && plannedResume < yesterday && finishDate == DateTime.MinValue && yesterday != DateTime.MinValue) || (start == DateTime.MinValue && finishDate == DateTime.MinValue && plannedStart < yesterday))
                    {
                        // Example: with a cutoff on the 10th, an unstarted task planned for the
                        // 8th matches. So does a task started on the 2nd, unfinished and resuming
                        // on the 9th. A task planned to start on the 10th does not match, since
                        // the comparison is strict.
                        matchCount++;
                        markedTasks.Add(t.UniqueID);
                    }
                }
            }
            // The score is the count itself, not a fraction.
            score = matchCount;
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

        /// <summary>
        /// No separate population is counted, so the total equals the matched count.
        /// </summary>
        public int GetTotal()
        {
            return matchCount;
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

        /// <summary>
        /// Uses boolean-check grading on the count.
        /// </summary>
        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure()
            {
                GradeType = GradingType.BooleanCheck,
                Left = 0,
                Middle = 1,
                Right = 0,
            };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public string HelpFile { get { return "ShouldStart.html"; } }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.DCMA;
        }

        public bool IsGeneric { get { return false; } }

        public bool PublicCriteria { get { return true; } }

        public string AdditionalTableData
        {
            get { return ""; }
        }

    }
}
