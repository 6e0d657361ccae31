/*
 * Flags tasks whose actual start or finish breaks the logic of one of their predecessor links.
 * PerformCalculation builds a TaskDependencyHelper from the task list and the project's day
 * duration, resets the previous results and stops early if the CriteriaUtils check fails. It then
 * indexes tasks by unique ID so each predecessor ID can be resolved to its task. For every active
 * task with predecessor entries, each link's relationship type decides which actual dates are
 * compared. Each offending link adds a row to a tab-separated table, while the task itself is
 * marked only once. The score is the raw match count.
 */
using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria
{
    public class OutOfSequenceTasks : ISPACriteria
    {
        private int matchCount;
        private int totalCount;
        private float score;


        private string lastError = "";

        /// <summary>
        /// GetMarkedTasks returns this same instance, and Reset clears it in place at the start of
        /// each run.
        /// </summary>
        private List<string> markedTasks = new List<string>();

        // Holds criteria-specific information
        private string additionalInformation = "";

        // Holds criteria-specific data to be entered into an html table
        private string additionalTableData = "";

        public string CriteriaName()
        {
            return "Out of Sequence Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Determines tasks that have begun when their predecessors or successors are not 100% complete";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{92F70415-1188-4453-B6F3-EF7A0A4778A6}";
        }

        public string LastError()
        {
            return this.lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Call the dependency helper to get task relationships (used to find predecessors)
            TaskDependencyHelper taskDependencyHelper;
            // The helper is built from the full list, inactive entries included. Its Predecessors
            // map is keyed by unique ID and holds lists of predecessor IDs. Reset runs before the
            // check below, so a failed check returns false with the counts, marked list and table
            // already empty.
            taskDependencyHelper = new TaskDependencyHelper(tasks, projectInformation.DayDuration);

            // Boolean to let the application know if the calc is finished
            bool disabled = false;

            // Reset critical - particularly markedtasks
            Reset();

            // Veryify the success of the utilized dll
            SPACommon.CriteriaUtils utils = new SPACommon.CriteriaUtils();

            //If unlicensed, return failure.
            if (utils.Unity() != 1)
                return false;

            // Lookup from unique ID to task, with null entries skipped. Dictionary.Add throws on a
            // repeated key, so the list must hold each unique ID at most once.
            Dictionary<String, IBelrovelTask> dict = new Dictionary<string, IBelrovelTask>();
            foreach (IBelrovelTask t in tasks)
            {
                if (t != null)
                    dict.Add(t.UniqueID.ToString(), t);
            }

            // Loop through all tasks specified
            foreach (IBelrovelTask currentTask in tasks)
            {
                //Boolean to ensure we only count this current task once.
                Boolean alreadyCounted = false;

                // Validate our task is viable input
                if (currentTask.IsNullOrInactive())
                    utils.Add();
                else
                {
                    // Tasks with no entry in the predecessor map are neither checked nor counted
                    // in the total.
                    if (taskDependencyHelper.Predecessors.ContainsKey(currentTask.UniqueID))
                    {
                        List<string> predecessors = taskDependencyHelper.Predecessors[currentTask.UniqueID];
                        // Each predecessor ID is resolved through dict. An ID with no matching
                        // task in the list makes the indexer throw KeyNotFoundException.
                        foreach (string v in predecessors)
                        {
                            // Get the task corresponding to this predecessor uid
                            IBelrovelTask predTask = dict[v];
                            // Inactive predecessors are ignored, so a link to an inactive task can
                            // never cause a match.
                            if (!predTask.IsNullOrInactive())
                            {
                                // ext means a predecessor with the same unique ID as the current
                                // task is still checked when it is an external task. Any other
                                // self-link is skipped.
                                Boolean ext = predTask.ExternalTask;

                                // If the predecessor task is not the task we are checking
                                if (predTask.UniqueID != currentTask.UniqueID || ext)
                                {
                                    Boolean predFinished = false;
                                    Boolean taskFinished = false;
                                    Boolean predStarted = false;
                                    Boolean OOSIssue = false;
                                    Boolean taskStarted = false;

                                    // A date equal to DateTime.MinValue means no actual date is
                                    // recorded. The four flags below turn each date into a started
                                    // or finished state.
                                    DateTime taskActualFinish = currentTask.ActualFinish;
                                    DateTime taskActualStart = currentTask.ActualStart;
                                    DateTime predActualFinish = predTask.ActualFinish;
                                    DateTime predActualStart = predTask.ActualStart;
                                    if (taskActualFinish != DateTime.MinValue)
                                        taskFinished = true;
                                    if (predActualFinish != DateTime.MinValue)
                                        predFinished = true;
                                    if (taskActualStart != DateTime.MinValue)
                                        taskStarted = true;
                                    if (predActualStart != DateTime.MinValue)
                                        predStarted = true;

                                    //  Scenario analysis:
                                    //  1. (FS) The task has actually started while the predecessor has not finished.
                                    //  2. (FF) The task has actually finished while the predecessor has not finished.
                                    //  3. (SF) The task has actually finished while the predecessor has not started.
                                    //  4. (SS) The task has actually started while the predecessor has not started.
                                    TaskRelationship predecessorRelationship = taskDependencyHelper.getTaskRelationship(predTask.UniqueID, currentTask.UniqueID);
                                    // The helper supplies the link type for the pair (predecessor,
                                    // current task). Example: on a FinishStart link where the
                                    // current task has an actual start and the predecessor has no
                                    // actual finish, OOSIssue becomes true. Once the predecessor
                                    // has finished, the link is never flagged, whatever the
                                    // current task's dates.
                                    switch (predecessorRelationship)
                                    {
                                        case TaskRelationship.FinishStart:
                                            if (!predFinished)
                                                if (taskStarted)
                                                    OOSIssue = true;
                                            break;

                                        case TaskRelationship.FinishFinish:
                                            // For a FinishFinish link, only a finished current
                                            // task can be flagged, and only while the predecessor
                                            // is unfinished.
                                            if (taskFinished && !predFinished)
                                                OOSIssue = true;
                                            break;

                                        case TaskRelationship.StartFinish:
                                            // For a StartFinish link, the current task's finish is
                                            // tested against the predecessor's start.
                                            if (taskFinished && !predStarted)
                                                OOSIssue = true;
                                            break;

                                        case TaskRelationship.StartStart:
                                            // For a StartStart link, both tasks are judged by
                                            // their actual starts.
                                            if (taskStarted && !predStarted)
                                                OOSIssue = true;
                                            break;

                                        default:
                                            // Any other relationship value moves on to the next
                                            // predecessor. The continue applies to the enclosing
                                            // foreach over predecessors, since a switch is not a
                                            // loop.
                                            continue;
                                    }

                                    // Problem detected => MATCH
                                    if (OOSIssue)
                                    {
                                        // Every offending link adds one row, so a task with two
                                        // late predecessors produces two rows. alreadyCounted
                                        // makes sure that task is marked and counted only once.
                                        additionalTableData += predTask.Name + "\t" + predTask.StrippedUniqueID() + "\t" + currentTask.Name + "\t" + currentTask.StrippedUniqueID() + "\r\n";
                                        if (!alreadyCounted)
                                        {
                                            markedTasks.Add(currentTask.UniqueID);
                                            matchCount++;
                                            alreadyCounted = true;
                                        }
                                    }
                                }
                            }
                        }
                        // totalCount rises once per active task that has a predecessor entry,
                        // whether or not any of its links was checked or flagged.
                        totalCount++;
                    }
                }


            }

            // The header row is prepended only when at least one row exists, so a run with no
            // issues leaves AdditionalTableData empty.
            if (!String.IsNullOrEmpty(this.additionalTableData))
                this.additionalTableData = this.additionalTableData.Insert(0, "Predecessor Task Name\tPred UID\tTask Name\tTask UID\r\n");

            return (disabled == false);
        }

        /// <summary>
        /// Parses a comma-separated successor list and returns the link type of the first token
        /// that names the given task's unique ID, or FinishStart when no token matches. Each token
        /// first loses everything up to its last backslash, then any trailing SS, FF, SF or FS
        /// suffix (in any letter case), before the comparison.
        /// </summary>
        private TaskRelationship GetRelationship(IBelrovelTask task, String successors)
        {
            string[] successorsTokens = successors.Split(',');

            TaskRelationship lr = TaskRelationship.FinishStart;
            foreach (string s in successorsTokens)
            {
                TaskRelationship tempRet = TaskRelationship.FinishStart;
                string temp = s;

                int slashIndex = temp.LastIndexOf('\\');
                if (slashIndex != (-1))
                {
                    // Example: in the token ab\7SS the last backslash is at index 2. The substring
                    // from there is \7SS, and Trim removes the backslash, leaving 7SS.
                    temp = temp.Substring(slashIndex, temp.Length - slashIndex).Trim('\\');
                }

                // Only tokens longer than two characters have a suffix stripped. So 7SS becomes 7
                // with StartStart, a two-character token such as 12 is compared whole, and a
                // longer token without a known suffix keeps FinishStart.
                if (temp.Length > 2)
                {
                    string lastTwo = temp.Substring(temp.Length - 2, 2);
                    switch (lastTwo.ToUpper())
                    {
                        case "SS":
                            tempRet = TaskRelationship.StartStart;
                            temp = temp.Substring(0, temp.Length - 2);
                            break;

                        case "FF":
                            tempRet = TaskRelationship.FinishFinish;
                            temp = temp.Substring(0, temp.Length - 2);
                            break;

                        case "SF":
                            tempRet = TaskRelationship.StartFinish;
                            temp = temp.Substring(0, temp.Length - 2);
                            break;

                        case "FS":
                            tempRet = TaskRelationship.FinishStart;
                            temp = temp.Substring(0, temp.Length - 2);
                            break;
                    }
                }

                // The first token equal to the task's ID decides the result and ends the scan.
                if (temp == task.UniqueID.ToString())
                {
                    lr = tempRet;
                    break;
                }
            }

            return lr;
        }

        public float GetScore()
        {
            // The reported score is the raw number of flagged tasks; the score field plays no
            // part.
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

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            // The table text is cleared so that rows from a previous run do not carry into the
            // next.
            additionalTableData = "";
            score = 0;
            matchCount = 0;
            totalCount = 0;
        }

        // Error routines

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
            return new ScoringStructure() { GradeType = GradingType.Equal, Left = 0, Middle = 1, Right = 0 };
        }

        public string AdditionalInformation()
        {
            return this.additionalInformation;
        }

        public String HelpFile { get { return "OutOfSequence.html"; } }

        public Boolean IsGeneric { get { return false; } }

        public Boolean PublicCriteria { get { return true; } }

        /// <summary>
        /// Tab-separated rows ending in CRLF, with the header first. Only PerformCalculation fills
        /// it.
        /// </summary>
        public string AdditionalTableData { get { return this.additionalTableData; } }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            return ScoreType.CompletionImpact;
        }

    }
}
