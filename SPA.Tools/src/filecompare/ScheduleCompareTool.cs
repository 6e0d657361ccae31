/*
 * Compares two schedules task by task and records, by key, which tasks were added, removed or
 * changed between them. Calculate resets every result collection, loads the active tasks of each
 * project either from the caller-supplied RawTasksOne/RawTasksTwo lists or through taskAbstracter,
 * and keys them with GetUniqueFieldTypeValue using each project's own field type. Keys found only
 * in the second project go to AddedTasks and keys found only in the first go to RemovedTasks. Keys
 * found in both are compared field by field, and the key is appended to every change list whose
 * test fires. The second project's status date is the cutoff for the started/finished checks, and
 * progress is posted through ProgressEvent as the work advances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPAInternal;
using SPAInternal.Objects;
using SPACommon;
using SPACommon.Objects;
using SPASALCommon;
using Microsoft.Office.Interop.MSProject;

namespace SPA.Tools.filecompare
{
    /// <summary>
    /// Holds its results in public properties that stay readable after Calculate returns; callers
    /// may preset RawTasksOne, RawTasksTwo, Project1Information or Project2Information before
    /// calling Calculate so that it skips the matching extraction step.
    /// </summary>
    public class ScheduleCompareTool
    {
        /// <summary>
        /// Progress percentage kept as a double so fractional per-task steps can accumulate;
        /// Calculate sets it to 10, 20, 30 and 40 and then adds about 50 more across the comparison
        /// loop, so a finished run ends near 90, never 100.
        /// </summary>
        public double AmountCompleted { get; set; }
        
        /// <summary>
        /// Filled by Calculate only while null and never reset by it, so a value set by the caller
        /// or left from an earlier call is reused; Project2Information.StatusDate is the cutoff for
        /// the started/finished checks.
        /// </summary>
        public ProjectInformation Project1Information { get; set; }
        public ProjectInformation Project2Information { get; set; }

        /// <summary>
        /// When non-null these lists replace extraction for their project; null or inactive entries
        /// are skipped exactly as for extracted tasks.
        /// </summary>
        public List<IBelrovelTask> RawTasksOne { get; set; }
        public List<IBelrovelTask> RawTasksTwo { get; set; }

        /// <summary>
        /// Active tasks of each project keyed by the value GetUniqueFieldTypeValue returns; keys
        /// are boxed objects matched with Equals, so if the two field types yield values of
        /// different runtime types no key matches and every task lands in AddedTasks or
        /// RemovedTasks.
        /// </summary>
        public Dictionary<object, IBelrovelTask> P1Tasks { get; set; }
        public Dictionary<object, IBelrovelTask> P2Tasks { get; set; }

        /// <summary>
        /// AddedTasks holds keys present only in the second project with that project's task;
        /// RemovedTasks holds keys present only in the first project with the first project's task.
        /// </summary>
        public Dictionary<object, IBelrovelTask> AddedTasks { get; set; }
        public Dictionary<object, IBelrovelTask> RemovedTasks { get; set; }

        /// <summary>
        /// Keys whose start or finish in the first project falls on or before the status date while
        /// the second project has no actual date or one after the status date.
        /// </summary>
        public List<object> DidNotStartKeys { get; set; }
        public List<object> DidNotFinishKeys { get; set; }

        /// <summary>
        /// The reverse case: the second project reports an actual start or finish on or before the
        /// status date although the first project placed it after the status date.
        /// </summary>
        public List<object> ShouldNotHaveStartedKeys { get; set; }
        public List<object> ShouldNotHaveFinishedKeys { get; set; }

        /// <summary>
        /// Filled by exact DateTime inequality, so a difference only in time of day still counts as
        /// a change.
        /// </summary>
        public List<object> StartChangedKeys { get; set; }
        public List<object> FinishChangedKeys { get; set; }

        /// <summary>
        /// Filled by exact double comparison of Duration, with no tolerance.
        /// </summary>
        public List<object> DurationChangedKeys { get; set; }

        /// <summary>
        /// ResourceChanges compares ResourceNames case-insensitively; WorkHourChanges compares Work
        /// as exact doubles.
        /// </summary>
        public List<object> ResourceChanges { get; set; }
        public List<object> WorkHourChanges { get; set; }
        /// <summary>
        /// Each baseline list records keys whose baseline start, finish, cost or duration differs
        /// exactly between the two matched tasks.
        /// </summary>
        public List<object> BaselineStartChanges { get; set; }
        public List<object> BaselineFinishChanges { get; set; }
        public List<object> BaselineCostChanges { get; set; }
        public List<object> BaselineDurationChanges { get; set; }

        /// <summary>
        /// Filled by comparing the UniqueIDPredecessors and UniqueIDSuccessors strings as whole
        /// lowercased text, so the same links listed in a different order still count as a change.
        /// </summary>
        public List<object> PredecessorChanges { get; set; }
        public List<object> SuccessorChanges { get; set; }

        /// <summary>
        /// Record any difference in actual start or finish, including a date being present on one
        /// side and DateTime.MinValue on the other.
        /// </summary>
        public List<object> ActualStartChanges { get; set; }
        public List<object> ActualFinishChanges { get; set; }

        /// <summary>
        /// Set separately for each project so the two schedules can be matched on different fields,
        /// such as a text field in one and a number field in the other.
        /// </summary>
        private CriteriaFieldType p1UniqueFieldType;
        private CriteriaFieldType p2UniqueFieldType;
        
        /// <summary>
        /// Cleared or created at the start of every Calculate call.
        /// </summary>
        public List<string> Messages;

        private DateTime file2AccessDate;
        /// <summary>
        /// Created per instance by InitializeSCTool with a fixed file name under
        /// Globals.AppDataFolder.
        /// </summary>
        private SPLog log;

        /// <summary>
        /// Reset to empty by Calculate; when Calculate returns false it holds either the
        /// duplicate-key message or every taskAbstracter.ErrorList entry, each followed by a space.
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// Raised synchronously on the thread that runs Calculate, with an integer percentage and
        /// an empty status string.
        /// </summary>
        public EventHandler<ReportProgressEventArgs> ProgressEvent;

        /// <summary>
        /// Supplies project information and task extraction; its ErrorList is copied into LastError
        /// when extraction fails.
        /// </summary>
        public TaskAbstracter taskAbstracter;


        /// <summary>
        /// Read only when the matching RawTasks list or ProjectInformation property is null.
        /// </summary>
        private ProjectSetItem project1;
        private ProjectSetItem project2;

        /// <summary>
        /// Uses the given abstracter, so callers can share one instance or supply their own.
        /// </summary>
        public ScheduleCompareTool(ProjectSetItem project1, ProjectSetItem project2, CriteriaFieldType p1UniqueFieldType, CriteriaFieldType p2UniqueFieldType, TaskAbstracter taskAbstracter)
        {
            InitializeSCTool(project1, project2, p1UniqueFieldType, p2UniqueFieldType);

            this.taskAbstracter = taskAbstracter;
        }

        /// <summary>
        /// Same setup, but creates a new TaskAbstracter for this tool.
        /// </summary>
        public ScheduleCompareTool(ProjectSetItem project1, ProjectSetItem project2, CriteriaFieldType p1UniqueFieldType, CriteriaFieldType p2UniqueFieldType)
        {
            InitializeSCTool(project1, project2, p1UniqueFieldType, p2UniqueFieldType);
            taskAbstracter = new TaskAbstracter();
        }

        /// <summary>
        /// Setup shared by both constructors; the result collections are not created here but
        /// lazily by Calculate.
        /// </summary>
        private void InitializeSCTool(ProjectSetItem project1, ProjectSetItem project2, CriteriaFieldType p1UniqueFieldType, CriteriaFieldType p2UniqueFieldType)
        {
            
            this.project1 = project1;
            this.project2 = project2;
            this.p1UniqueFieldType = p1UniqueFieldType;
            this.p2UniqueFieldType = p2UniqueFieldType;

            // The log is created per instance with a fixed file name in the application data
            // folder.
            log = new SPLog(Globals.AppDataFolder, "schedulecompare.log", LogType.SingleOperation, true);
        }

        /// <summary>
        /// Raises ProgressEvent only when a handler is attached, so a tool with no subscribers runs
        /// silently.
        /// </summary>
        private void PostProgress(int percentage, string status)
        {
            if (ProgressEvent != null)
                ProgressEvent(this, new ReportProgressEventArgs()
                {
                    ProgressString = status,
                    ProgressPercent = percentage
                });

        }


        /// <summary>
        /// Returns true once both projects are loaded and compared. Returns false with LastError
        /// set if extraction fails or a key repeats within one project, leaving the collections
        /// filled only up to that point. The steps run in a fixed order: reset, load project
        /// information, load the first project, load the second project, find added tasks, then
        /// find removed tasks and compare.
        /// </summary>
        public bool Calculate()
        {
            // Each run starts from empty results; the clear-or-create steps below keep existing
            // collection instances, so references a caller already holds see the new results
            // rather than stale ones.
            LastError = "";

            //dictionary extraction
            if (P1Tasks != null)
            {
                P1Tasks.Clear();
            }
            else
            {
                P1Tasks = new Dictionary<object, IBelrovelTask>();
            }

            if (P2Tasks != null)
            {
                P2Tasks.Clear();
            }
            else
            {
                P2Tasks = new Dictionary<object, IBelrovelTask>();
            }

            //messages
            if (Messages != null)
            {
                Messages.Clear();
            }
            else
            {
                Messages = new List<string>();
            }

            if (AddedTasks != null)
            {
                AddedTasks.Clear();
            }
            else 
            {
                AddedTasks = new Dictionary<object, IBelrovelTask>();
            }

            if (RemovedTasks != null)
            {
                RemovedTasks.Clear();
            }
            else
            {
                RemovedTasks = new Dictionary<object, IBelrovelTask>();
            }

            if (DidNotStartKeys != null)
            {
                DidNotStartKeys.Clear();
            }
            else
            {
                DidNotStartKeys = new List<object>();
            }

            if (DidNotFinishKeys != null)
            {
                DidNotFinishKeys.Clear();
            }
            else
            {
                DidNotFinishKeys = new List<object>();
            }

            if (ShouldNotHaveStartedKeys != null)
            {
                ShouldNotHaveStartedKeys.Clear();
            }
            else
            {
                ShouldNotHaveStartedKeys = new List<object>();
            }

            if (ShouldNotHaveFinishedKeys != null)
            {
                ShouldNotHaveFinishedKeys.Clear();
            }
            else
            {
                ShouldNotHaveFinishedKeys = new List<object>();
            }

            if (StartChangedKeys != null)
            {
                StartChangedKeys.Clear();
            }
            else
            {
                StartChangedKeys = new List<object>();
            }

            if (FinishChangedKeys != null)
            {
                FinishChangedKeys.Clear();
            }
            else
            {
                FinishChangedKeys = new List<object>();
            }

            if (DurationChangedKeys != null)
            {
                DurationChangedKeys.Clear();
            }
            else
            {
                DurationChangedKeys = new List<object>();
            }

            if (ResourceChanges != null)
            {
                ResourceChanges.Clear();
            }
            else
            {
                ResourceChanges = new List<object>();
            }

            if (WorkHourChanges != null)
            {
                WorkHourChanges.Clear();
            }
            else
            {
                WorkHourChanges = new List<object>();
            }

            if (BaselineStartChanges != null)
            {
                BaselineStartChanges.Clear();
            }
            else
            {
                BaselineStartChanges = new List<object>();
            }

            if (BaselineFinishChanges != null)
            {
                BaselineFinishChanges.Clear();
            }
            else
            {
                BaselineFinishChanges = new List<object>();
            }

            if (BaselineCostChanges != null)
            {
                BaselineCostChanges.Clear();
            }
            else
            {
                BaselineCostChanges = new List<object>();
            }

            if (BaselineDurationChanges != null)
            {
                BaselineDurationChanges.Clear();
            }
            else
            {
                BaselineDurationChanges = new List<object>();
            }

            if (PredecessorChanges != null)
            {
                PredecessorChanges.Clear();
            }
            else
            {
                PredecessorChanges = new List<object>();
            }

            if (SuccessorChanges != null)
            {
                SuccessorChanges.Clear();
            }
            else
            {
                SuccessorChanges = new List<object>();
            }

            if (ActualStartChanges != null)
            {
                ActualStartChanges.Clear();
            }
            else
            {
                ActualStartChanges = new List<object>();
            }

            if (ActualFinishChanges != null)
            {
                ActualFinishChanges.Clear();
            }
            else
            {
                ActualFinishChanges = new List<object>();
            }

            // Takes the first entry of the returned dictionary; an empty result leaves the
            // property null, and the comparison loop reads Project2Information.StatusDate for
            // every matched task.
            if (Project1Information == null)
                Project1Information = taskAbstracter.GetProjectInformation(project1).Values.FirstOrDefault();

            if (Project2Information == null)
                Project2Information = taskAbstracter.GetProjectInformation(project2).Values.FirstOrDefault();

            //  Progress Tasks
            Dictionary<SPACommon.Objects.ExtractedTaskInformation, List<IBelrovelTask>> extractedTasksDict =
                new Dictionary<SPACommon.Objects.ExtractedTaskInformation, List<IBelrovelTask>>();

            // Shared by both ExtractTasks calls; it is filled but not read by this method
            // afterwards.
            Dictionary<string, ProjectInformation> projectInfoDict = new Dictionary<string, ProjectInformation>();

            // First fixed progress checkpoint; the fixed values 10, 20, 30 and 40 mark the
            // completion of each loading phase.
            AmountCompleted = 10;
            PostProgress((int)AmountCompleted, "");
            
            // Extraction runs only when the caller has not supplied tasks for the first project.
            if (RawTasksOne == null)
            {
                // Extracts just the first project, so the extracted dictionary is expected to hold
                // one list and FirstOrDefault below picks it.
                if (taskAbstracter.ExtractTasks(extractedTasksDict, projectInfoDict, new List<ProjectSetItem>() { project1 }))
                {
                    var basetasks = extractedTasksDict.Values.FirstOrDefault();

                    foreach (var task in basetasks)
                    {
                        // Null and inactive tasks are skipped, so they never appear in any added,
                        // removed or change result.
                        if ((task as IBelrovelTask).IsNullOrInactive() == false)
                        {
                            // A repeated key stops the whole comparison; for example, two active
                            // tasks both keyed "A-100" make the second one trigger this message,
                            // and P1Tasks keeps only the tasks added before it.
                            if (P1Tasks.ContainsKey(GetUniqueFieldTypeValue(p1UniqueFieldType, task)))
                            {
                                LastError = string.Format("Key field for task: {0}, UID: {1} already exists.  Cannot continue comparison.", task.Name, task.UniqueID);
                                return false;
                            }
                            else
                            {
                                P1Tasks.Add(GetUniqueFieldTypeValue(p1UniqueFieldType, task), task as IBelrovelTask);
                            }
                                
                        }
                    }
                }
                else
                {
                    // Collects every extraction error into LastError, space-separated, before
                    // failing.
                    taskAbstracter.ErrorList.ForEach(p => { LastError += p + " "; });
                    return false;
                }
            }
            else
            {
                // Caller-supplied tasks are filtered and keyed with the same duplicate rule as
                // extracted ones.
                foreach (var task in RawTasksOne)
                {
                    if (task.IsNullOrInactive() == false)
                    {
                        if (P1Tasks.ContainsKey(GetUniqueFieldTypeValue(p1UniqueFieldType, task)))
                        {
                            LastError = string.Format("Key field for task: {0}, UID: {1} already exists.  Cannot continue comparison.", task.Name, task.UniqueID);
                            return false;
                        }
                        else
                        {
                            P1Tasks.Add(GetUniqueFieldTypeValue(p1UniqueFieldType, task), task as IBelrovelTask);
                        }
                    }
                }
            }

            // Progress checkpoint after the first project's tasks are keyed.
            AmountCompleted = 20;
            PostProgress((int)AmountCompleted, "");

            // Cleared so that FirstOrDefault after the second extraction sees only the second
            // project's task list.
            extractedTasksDict.Clear();

            //  Re-Progress Tasks
            if (RawTasksTwo == null)
            {
                // Same extraction and keying as for the first project, but using p2UniqueFieldType
                // and filling P2Tasks.
                if (taskAbstracter.ExtractTasks(extractedTasksDict, projectInfoDict, new List<ProjectSetItem>() { project2 }))
                {
                    var revisedtasks = extractedTasksDict.Values.FirstOrDefault();

                    foreach (var task in revisedtasks)
                    {
                        if ((task as IBelrovelTask).IsNullOrInactive() == false)
                        {
                            if (P2Tasks.ContainsKey(GetUniqueFieldTypeValue(p2UniqueFieldType, task)))
                            {
                                LastError = string.Format("Key field for task: {0}, UID: {1} already exists.  Cannot continue comparison.", task.Name, task.UniqueID);
                                return false;
                            }
                            else
                            {
                                P2Tasks.Add(GetUniqueFieldTypeValue(p2UniqueFieldType, task), task as IBelrovelTask);
                            }
                        }
                    }
                }
                else
                {
                    taskAbstracter.ErrorList.ForEach(p => { LastError += p + " "; });
                    return false;
                }
            }
            else
            {
                foreach (var task in RawTasksTwo)
                {
                    if (task.IsNullOrInactive() == false)
                    {
                        if (P2Tasks.ContainsKey(GetUniqueFieldTypeValue(p2UniqueFieldType, task)))
                        {
                            LastError = string.Format("Key field for task: {0}, UID: {1} already exists.  Cannot continue comparison.", task.Name, task.UniqueID);
                            return false;
                        }
                        else
                        {
                            P2Tasks.Add(GetUniqueFieldTypeValue(p2UniqueFieldType, task), task as IBelrovelTask);
                        }
                    }
                }
            }

            // Progress checkpoint after the second project's tasks are keyed.
            AmountCompleted = 30;
            PostProgress((int)AmountCompleted, "");

            //  For any P2 task that is not in P1, it's ADDED
            foreach (KeyValuePair<object, IBelrovelTask> entry in P2Tasks)
            {
                // Presence is decided purely by key equality, not by task name or any other field.
                if (P1Tasks.ContainsKey(entry.Key) == false)
                {
                    AddedTasks.Add(entry.Key, entry.Value);
                }
            }

            // Progress checkpoint after added tasks are found.
            AmountCompleted = 40;
            PostProgress((int)AmountCompleted, "");


            // Splits the remaining 50 percentage points across the first project's tasks; for
            // example, 3 tasks gives Math.Round(16.666..., 2) = 16.67, so progress runs 40 to
            // 90.01 and posts 90. With no tasks the division yields Infinity without error, but
            // the loop never uses it.
            double per = Math.Round(50.0 / P1Tasks.Count, 2);
            // Every first-project task is either recorded as removed or compared field by field
            // with its match in the second project.
            foreach (KeyValuePair<object, IBelrovelTask> entry in P1Tasks)
            {
                if (P2Tasks.ContainsKey(entry.Key) == false)
                {
                    RemovedTasks.Add(entry.Key, entry.Value);
                }
                else
                {
                    // The cutoff for the four schedule-versus-actual checks is the second
                    // project's status date.
                    DateTime file2AccessDate = Project2Information.StatusDate;

                    // DateTime.MinValue marks a date that is not set; the checks below treat it as
                    // "no date".
                    DateTime startP1 = entry.Value.Start;
                    DateTime startP2 = P2Tasks[entry.Key].Start;
                    DateTime actualStartP1 = entry.Value.ActualStart;
                    DateTime actualStartP2 = P2Tasks[entry.Key].ActualStart;
                    DateTime finishP1 = entry.Value.Finish;
                    DateTime finishP2 = P2Tasks[entry.Key].Finish;
                    DateTime actualFinishP1 = entry.Value.ActualFinish;
                    DateTime actualFinishP2 = P2Tasks[entry.Key].ActualFinish;
                    double durationP1 = entry.Value.Duration;
                    double durationP2 = P2Tasks[entry.Key].Duration;
                    string resourcesP1 = entry.Value.ResourceNames;
                    string resourcesP2 = P2Tasks[entry.Key].ResourceNames;
                    double workP1 = entry.Value.Work;
                    double workP2 = P2Tasks[entry.Key].Work;

                    DateTime baselineStartP1 = entry.Value.BaselineStart;
                    DateTime baselineStartP2 = P2Tasks[entry.Key].BaselineStart;
                    DateTime baselineFinishP1 = entry.Value.BaselineFinish;
                    DateTime baselineFinishP2 = P2Tasks[entry.Key].BaselineFinish;
                    double baselineCostP1 = entry.Value.BaselineCost;
                    double baselineCostP2 = P2Tasks[entry.Key].BaselineCost;
                    double baselineDurationP1 = entry.Value.BaselineDuration;
                    double baselineDurationP2 = P2Tasks[entry.Key].BaselineDuration;

                    string successorP1 = entry.Value.UniqueIDSuccessors;
                    string successorP2 = P2Tasks[entry.Key].UniqueIDSuccessors;
                    string predecessorP1 = entry.Value.UniqueIDPredecessors;
                    string predecessorP2 = P2Tasks[entry.Key].UniqueIDPredecessors;


                    // For example, a task planned to start on the status date counts as not
                    // started if the second project has no actual start or an actual start after
                    // that date.
                    if (startP1 != DateTime.MinValue && startP1 <= file2AccessDate)
                    {
                        if (actualStartP2 == DateTime.MinValue || actualStartP2 > file2AccessDate)
                        {
                            DidNotStartKeys.Add(entry.Key);
                        }
                    }

                    // Same test for finishes: the first project's finish is due by the status
                    // date, but the second project shows no actual finish on or before it.
                    if (finishP1 != DateTime.MinValue && finishP1 <= file2AccessDate)
                    {
                        if (actualFinishP2 == DateTime.MinValue || actualFinishP2 > file2AccessDate)
                        {
                            DidNotFinishKeys.Add(entry.Key);
                        }
                    }

                    // An unset planned start (MinValue) is never after the cutoff, so tasks
                    // without a planned start never land here.
                    if (actualStartP2 != DateTime.MinValue && actualStartP2 <= file2AccessDate && startP1 > file2AccessDate)
                    {
                        ShouldNotHaveStartedKeys.Add(entry.Key);
                    }

                    // Same test for finishes: an actual finish on or before the status date in the
                    // second project against a planned finish after it in the first.
                    if (actualFinishP2 != DateTime.MinValue && actualFinishP2 <= file2AccessDate && finishP1 > file2AccessDate)
                    {
                        ShouldNotHaveFinishedKeys.Add(entry.Key);
                    }
                    
                    // The remaining comparisons are independent of one another, so one key can
                    // appear in many change lists at once.
                    if (startP1 != startP2)
                    {
                        StartChangedKeys.Add(entry.Key);
                    }

                    if (finishP1 != finishP2)
                    {
                        FinishChangedKeys.Add(entry.Key);
                    }

                    if (durationP1 != durationP2)
                    {
                        DurationChangedKeys.Add(entry.Key);
                    }

                    // Lowercasing both sides makes resource names that differ only in letter case
                    // count as unchanged.
                    if (resourcesP1.ToLower() != resourcesP2.ToLower())
                    {
                        ResourceChanges.Add(entry.Key);
                    }

                    // Work values must match exactly; any fractional difference counts as a
                    // change.
                    if (workP1 != workP2)
                    {
                        WorkHourChanges.Add(entry.Key);
                    }

                    if (baselineStartP1 != baselineStartP2)
                    {
                        BaselineStartChanges.Add(entry.Key);
                    }

                    if (baselineFinishP1 != baselineFinishP2)
                    {
                        BaselineFinishChanges.Add(entry.Key);
                    }

                    if (baselineCostP1 != baselineCostP2)
                    {
                        BaselineCostChanges.Add(entry.Key);
                    }

                    if (baselineDurationP1 != baselineDurationP2)
                    {
                        BaselineDurationChanges.Add(entry.Key);
                    }

                    // Compares the whole predecessor text, so a reordered list registers as a
                    // change.
                    if (predecessorP1.ToLower() != predecessorP2.ToLower())
                    {
                        PredecessorChanges.Add(entry.Key);
                    }
                
                    if (successorP1.ToLower() != successorP2.ToLower())
                    {
                        SuccessorChanges.Add(entry.Key);
                    }

                    // Compares the raw actual dates of the matched tasks, independent of the
                    // status date.
                    if(actualStartP1 != actualStartP2)
                    {
                        ActualStartChanges.Add(entry.Key);
                    }

                    if (actualFinishP1 != actualFinishP2)
                    {
                        ActualFinishChanges.Add(entry.Key);
                    }
                }

                // Advanced for every first-project entry, whether it was removed or compared, so
                // the total step stays close to 50.
                AmountCompleted = AmountCompleted + per;
                PostProgress((int)AmountCompleted, "");
            }

            // Reached only when both projects loaded without duplicate keys.
            return true;
        }

        /// <summary>
        /// Maps a field type to the matching task property and boxes the value as an object key.
        /// Any enum value not listed falls back to UniqueID. Callers use the result as a dictionary
        /// key, so a null value here makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public object GetUniqueFieldTypeValue(CriteriaFieldType uniqueFieldType, IBelrovelTask task)
        {
            object uniqueFieldValue = null;
            switch (uniqueFieldType)
            {
                // Number and Text cases read the like-numbered custom field of the task; the boxed
                // type follows the property's type.
                case CriteriaFieldType.Uniqueness_Number_1:
                    uniqueFieldValue = task.Number1;
                    break;
                case CriteriaFieldType.Uniqueness_Number_2:
                    uniqueFieldValue = task.Number2;
                    break;
                case CriteriaFieldType.Uniqueness_Number_3:
                    uniqueFieldValue = task.Number3;
                    break;
                case CriteriaFieldType.Uniqueness_Number_4:
                    uniqueFieldValue = task.Number4;
                    break;
                case CriteriaFieldType.Uniqueness_Number_5:
                    uniqueFieldValue = task.Number5;
                    break;
                case CriteriaFieldType.Uniqueness_Number_6:
                    uniqueFieldValue = task.Number6;
                    break;
                case CriteriaFieldType.Uniqueness_Number_7:
                    uniqueFieldValue = task.Number7;
                    break;
                case CriteriaFieldType.Uniqueness_Number_8:
                    uniqueFieldValue = task.Number8;
                    break;
                case CriteriaFieldType.Uniqueness_Number_9:
                    uniqueFieldValue = task.Number9;
                    break;
                case CriteriaFieldType.Uniqueness_Number_10:
                    uniqueFieldValue = task.Number10;
                    break;
                case CriteriaFieldType.Uniqueness_Number_11:
                    uniqueFieldValue = task.Number11;
                    break;
                case CriteriaFieldType.Uniqueness_Number_12:
                    uniqueFieldValue = task.Number12;
                    break;
                case CriteriaFieldType.Uniqueness_Number_13:
                    uniqueFieldValue = task.Number13;
                    break;
                case CriteriaFieldType.Uniqueness_Number_14:
                    uniqueFieldValue = task.Number14;
                    break;
                case CriteriaFieldType.Uniqueness_Number_15:
                    uniqueFieldValue = task.Number15;
                    break;
                case CriteriaFieldType.Uniqueness_Number_16:
                    uniqueFieldValue = task.Number16;
                    break;
                case CriteriaFieldType.Uniqueness_Number_17:
                    uniqueFieldValue = task.Number17;
                    break;
                case CriteriaFieldType.Uniqueness_Number_18:
                    uniqueFieldValue = task.Number18;
                    break;
                case CriteriaFieldType.Uniqueness_Number_19:
                    uniqueFieldValue = task.Number19;
                    break;
                case CriteriaFieldType.Uniqueness_Number_20:
                    uniqueFieldValue = task.Number20;
                    break;
                case CriteriaFieldType.Uniqueness_Text_1:
                    uniqueFieldValue = task.Text1;
                    break;
                case CriteriaFieldType.Uniqueness_Text_2:
                    uniqueFieldValue = task.Text2;
                    break;
                case CriteriaFieldType.Uniqueness_Text_3:
                    uniqueFieldValue = task.Text3;
                    break;
                case CriteriaFieldType.Uniqueness_Text_4:
                    uniqueFieldValue = task.Text4;
                    break;
                case CriteriaFieldType.Uniqueness_Text_5:
                    uniqueFieldValue = task.Text5;
                    break;
                case CriteriaFieldType.Uniqueness_Text_6:
                    uniqueFieldValue = task.Text6;
                    break;
                case CriteriaFieldType.Uniqueness_Text_7:
                    uniqueFieldValue = task.Text7;
                    break;
                case CriteriaFieldType.Uniqueness_Text_8:
                    uniqueFieldValue = task.Text8;
                    break;
                case CriteriaFieldType.Uniqueness_Text_9:
                    uniqueFieldValue = task.Text9;
                    break;
                case CriteriaFieldType.Uniqueness_Text_10:
                    uniqueFieldValue = task.Text10;
                    break;
                case CriteriaFieldType.Uniqueness_Text_11:
                    uniqueFieldValue = task.Text11;
                    break;
                case CriteriaFieldType.Uniqueness_Text_12:
                    uniqueFieldValue = task.Text12;
                    break;
                case CriteriaFieldType.Uniqueness_Text_13:
                    uniqueFieldValue = task.Text13;
                    break;
                case CriteriaFieldType.Uniqueness_Text_14:
                    uniqueFieldValue = task.Text14;
                    break;
                case CriteriaFieldType.Uniqueness_Text_15:
                    uniqueFieldValue = task.Text15;
                    break;
                case CriteriaFieldType.Uniqueness_Text_16:
                    uniqueFieldValue = task.Text16;
                    break;
                case CriteriaFieldType.Uniqueness_Text_17:
                    uniqueFieldValue = task.Text17;
                    break;
                case CriteriaFieldType.Uniqueness_Text_18:
                    uniqueFieldValue = task.Text18;
                    break;
                case CriteriaFieldType.Uniqueness_Text_19:
                    uniqueFieldValue = task.Text19;
                    break;
                case CriteriaFieldType.Uniqueness_Text_20:
                    uniqueFieldValue = task.Text20;
                    break;
                case CriteriaFieldType.Uniqueness_Text_21:
                    uniqueFieldValue = task.Text21;
                    break;
                case CriteriaFieldType.Uniqueness_Text_22:
                    uniqueFieldValue = task.Text22;
                    break;
                case CriteriaFieldType.Uniqueness_Text_23:
                    uniqueFieldValue = task.Text23;
                    break;
                case CriteriaFieldType.Uniqueness_Text_24:
                    uniqueFieldValue = task.Text24;
                    break;
                case CriteriaFieldType.Uniqueness_Text_25:
                    uniqueFieldValue = task.Text25;
                    break;
                case CriteriaFieldType.Uniqueness_Text_26:
                    uniqueFieldValue = task.Text26;
                    break;
                case CriteriaFieldType.Uniqueness_Text_27:
                    uniqueFieldValue = task.Text27;
                    break;
                case CriteriaFieldType.Uniqueness_Text_28:
                    uniqueFieldValue = task.Text28;
                    break;
                case CriteriaFieldType.Uniqueness_Text_29:
                    uniqueFieldValue = task.Text29;
                    break;
                case CriteriaFieldType.Uniqueness_Text_30:
                    uniqueFieldValue = task.Text30;
                    break;
                // The only case that calls a method on the task instead of reading a property.
                case CriteriaFieldType.Uniqueness_StrippedUniqueID:
                    uniqueFieldValue = task.StrippedUniqueID();
                    break;
                // Any other field type, including ones not listed above, keys the task by its
                // UniqueID.
                default:
                    uniqueFieldValue = task.UniqueID;
                    break;
            }

            return uniqueFieldValue;
        }
    }
}
