/*
 * Finds active tasks that ZENVANOUtils does not consider complete and that lack a link into their
 * start or out of their finish. PerformCalculation builds a TaskDependencyHelper over the whole
 * task list and indexes every non-null task by UniqueID. For each candidate it reads the
 * predecessor and successor ID lists from the helper, then asks the helper for the relationship
 * type of each link. A task is matched unless some active predecessor reaches it by FS or SS and
 * some active successor leaves it by FS or FF.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria.ZENVANO
{
    /// <summary>
    /// Flags unfinished tasks, as ZENVANOUtils judges completion, that lack either a start link from a
    /// predecessor (FS or SS) or a finish link to a successor (FS or FF).
    /// </summary>
    public class ZENVANODanglingActivities : ISPACriteria
    {
        #region ISPACriteria Members

        private int matchCount = 0;
        private int totalCount = 0;
        private float score = 0;
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        /// <summary>
        /// Stays empty in this class, and AdditionalInformation returns it as is.
        /// </summary>
        private string additionalInformation = "";

        public string CriteriaName()
        {
            return "ZENVANO Dangling Activities";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Discovers tasks that are missing links to its start or finish points.  These tasks can change duration without a detectable impact to the schedule.  The ZENVANO recommendation is slightly different in that tasks with Percent Complete < 100% are analyzed instead of tasks where the actual finish is not set.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{60072E3F-C5D0-4DF2-8079-956ABE3C461B}";
        }

        public string LastError()
        {
            return lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Built from every task, inactive ones included, before Reset runs. It supplies the
            // Predecessors and Successors maps and the getTaskRelationship lookups used below.
            TaskDependencyHelper helper = new TaskDependencyHelper(tasks, projectInformation.DayDuration);
            bool success = true; //if something exceptional happens with your criteria, set this to false

            Reset();

            CriteriaUtils utils = new CriteriaUtils();

            // Inactive tasks are included so that any ID the helper lists can be resolved; the
            // link loops then skip the inactive ones. Dictionary.Add throws on a repeated
            // UniqueID, and nothing here catches it.
            Dictionary<string, IBelrovelTask> taskLookup = new Dictionary<string, IBelrovelTask>();

            foreach (IBelrovelTask task in tasks)
            {
                if (task != null)
                {
                    taskLookup.Add(task.UniqueID.ToString(), task);
                }
            }

            foreach (IBelrovelTask currTask in tasks)
            {
                if (currTask.IsNullOrInactive())
                {
                    continue;
                }

                //only analyze tasks that have not completed, as defined by ZENVANO
                if (ZENVANOUtils.IsZENVANOComplete(currTask))
                {
                    continue;
                }

                bool isMarked = false; //used to determine if task is a candidate for marking
                bool startLinkFound = false;  //keep track of a link into the start of the task
                bool finishLinkFound = false; //keep track of a link out of the finish of the task

                List<string> preds = null;
                List<string> succs = null;

                // A task absent from either map gets an empty list, which sends it down the marked
                // branch below.
                if (helper.Predecessors.ContainsKey(currTask.UniqueID))
                {
                    preds = helper.Predecessors[currTask.UniqueID];
                }
                else
                {
                    preds = new List<string>();
                }

                if (helper.Successors.ContainsKey(currTask.UniqueID))
                {
                    succs = helper.Successors[currTask.UniqueID];
                }
                else
                {
                    succs = new List<string>();
                }

                // With no predecessors or no successors, the task is marked without looking at
                // link types. Both flags stay false, so the later check sets the same isMarked
                // flag again and the task is still counted once.
                if (preds.Count == 0|| succs.Count == 0)
                {
                    isMarked = true;
                }
                else
                {
                    // Iterate through predecessors of current task to find matching start.
                    foreach (string currPredTask in preds)
                    {
                        // The indexer throws KeyNotFoundException if the helper lists an ID that
                        // is not among the non-null tasks.
                        IBelrovelTask task = taskLookup[currPredTask];

                        if (task.IsNullOrInactive())
                        {
                            continue;
                        }

                        //check for external tasks, as current tasks external attribute seems to always be false
                        bool ext = task.ExternalTask;

                        // A self reference is skipped unless the linked task is external, so an
                        // external link that shares the current ID still counts.
                        if (task.UniqueID == currTask.UniqueID && !ext) //if orig task, skip
                        {
                            continue;
                        }

                        // Looked up with the predecessor first. FS and SS both drive the task's
                        // start, while FF and SF do not. If every predecessor is inactive or
                        // skipped, no start link is found and the task is marked even though preds
                        // was not empty.
                        TaskRelationship relationship = helper.getTaskRelationship(task.UniqueID, currTask.UniqueID);
                        switch (relationship)
                        {
                            case TaskRelationship.FS:
                                startLinkFound = true;
                                break;
                            case TaskRelationship.SS:
                                startLinkFound = true;
                                break;
                            default:
                                break;
                        }
                    } //foreach predecessors

                    // Iterate through successors of current task to find matching finish.
                    foreach (string currSuccTask in succs)
                    {
                        IBelrovelTask task = taskLookup[currSuccTask];

                        if (task.IsNullOrInactive())
                        {
                            continue;
                        }

                        //check for external tasks, as current tasks external attribute seems to always be false
                        bool ext = task.ExternalTask;
                        if (task.UniqueID == currTask.UniqueID && !ext) //if orig task, skip
                        {
                            continue;
                        }

                        // Looked up with the current task first. FF and FS both leave from its
                        // finish, so either one satisfies the finish side, while SS and SF do not.
                        TaskRelationship relationship = helper.getTaskRelationship(currTask.UniqueID, task.UniqueID);
                        switch (relationship)
                        {
                            case TaskRelationship.FF:
                                finishLinkFound = true;
                                break;
                            case TaskRelationship.FS:
                                finishLinkFound = true;
                                break;
                            default:
                                break;
                        }
                    } //foreach successors
                } //inner-if

                //see if task can be marked , a start link and finish link not found.
                if (!startLinkFound || !finishLinkFound)
                {
                    isMarked = true;
                }

                // Example: predecessors linked only by FF, with at least one FS successor, leave
                // startLinkFound false, so the task is marked. One FS predecessor plus one FF
                // successor leaves it unmarked.
                if (isMarked)
                {
                    markedTasks.Add(currTask.UniqueID);
                    matchCount++;
                }

                // The total counts every active task that passed the completion filter, whether
                // marked or not.
                totalCount++;

            } //foreach tasks

            return success;
        }

        /// <summary>
        /// Returns the specific type of relationship between the specified task and the successor.
        /// </summary>
        private TaskRelationship GetRelationship(IBelrovelTask task, string successors)
        {
            // Entries are split on commas and are not trimmed, so a space after a comma stays in
            // the next entry's text when it is compared below.
            string[] succs = successors.Split(',');
            // This is the result when no entry names the task.
            TaskRelationship rt = TaskRelationship.FS;

            foreach (string succ in succs)
            {
                TaskRelationship currRel = TaskRelationship.FS;
                string currSucc = succ;

                // Any prefix up to the last backslash is dropped. Substring starts at the
                // backslash itself, and Trim then removes it. Example: A\12SS becomes 12SS.
                int p = currSucc.LastIndexOf('\\');

                if (p != -1)
                {
                    currSucc = currSucc.Substring(p, currSucc.Length - p).Trim(new char[] { '\\' });
                }

                // Only entries longer than two characters can carry a type suffix, so a bare "12"
                // keeps FS. The suffix is matched case-insensitively and stripped, so "12ss" gives
                // SS and "12". Text ending in anything else, such as a lag, is left whole.
                if (currSucc.Length > 2)
                {
                    string relType = currSucc.Substring(currSucc.Length - 2, 2);

                    switch (relType.ToUpper())
                    {
                        case "SS":
                            currRel = TaskRelationship.SS;
                            currSucc = currSucc.Substring(0, currSucc.Length - 2);
                            break;
                        case "FF":
                            currRel = TaskRelationship.FF;
                            currSucc = currSucc.Substring(0, currSucc.Length - 2);
                            break;
                        case "SF":
                            currRel = TaskRelationship.SF;
                            currSucc = currSucc.Substring(0, currSucc.Length - 2);
                            break;
                        case "FS":
                            currRel = TaskRelationship.FS;
                            currSucc = currSucc.Substring(0, currSucc.Length - 2);
                            break;
                    }
                }

                // The first entry whose remaining text equals the task's UniqueID decides the
                // result.
                if (currSucc == task.UniqueID.ToString())
                {
                    rt = currRel;
                    break;
                }
            } //foreach


            return rt;

        }

        public float GetScore()
        {
            //score is count of marked tasks
            return matchCount;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal() { return totalCount; }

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

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure() { GradeType = GradingType.Percent, Left = 0, Middle = 1, Right = 0 };
        }

        public string AdditionalInformation()
        {
            return additionalInformation;
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Quality;
        }

        public string HelpFile
        {
            get
            {
                return "DanglingActivities.html";
            }
        }

        public bool IsGeneric
        {
            get { return false; }
        }

        public bool PublicCriteria
        {
            get { return true; }
        }

        public string AdditionalTableData
        {
            get { return ""; }
        }
        #endregion

    }
}
