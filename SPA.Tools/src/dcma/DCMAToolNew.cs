using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;

namespace SPA.Tools.dcma
{
    /// <summary>
    /// Computes the fourteen checks of the schedule assessment over Tasks. The checks run on the
    /// total tasks (active, non-summary, non-subproject, non-LOE, non-milestone tasks with a
    /// baseline duration), the per-task ones on those still incomplete. Scores are percentages,
    /// except CPLI and BEI which are ratios; a score with a zero denominator is NaN. Task lists are
    /// keyed by unique ID. A task whose criterion allows justification and whose justification
    /// field holds text is listed as justified instead of flagged, and leaves the score when the
    /// criterion says justification affects scoring.
    /// </summary>
    public class DCMAToolNew
    {
        private const double HighDays = 44.0;

        private DCMASettings settings;
        private BackgroundWorkerEx worker;
        private double dayMinutes;
        private DateTime statusDate;

        private readonly Dictionary<int, Dictionary<string, IBelrovelTask>> flagged = new Dictionary<int, Dictionary<string, IBelrovelTask>>();
        private readonly Dictionary<int, Dictionary<string, IBelrovelTask>> justified = new Dictionary<int, Dictionary<string, IBelrovelTask>>();
        private Dictionary<string, IBelrovelTask> totalTasks = new Dictionary<string, IBelrovelTask>();
        private Dictionary<string, IBelrovelTask> baselinedAsComplete = new Dictionary<string, IBelrovelTask>();
        private Dictionary<string, IBelrovelTask> completeTasks = new Dictionary<string, IBelrovelTask>();
        private Dictionary<string, IBelrovelTask> revisedBEITasks = new Dictionary<string, IBelrovelTask>();
        private Dictionary<string, int> linkCounts = new Dictionary<string, int>();
        private Dictionary<ConstraintType, int> constraintCounts = new Dictionary<ConstraintType, int>();

        // Check numbers of the criteria dictionary; 99 holds invalid forecast dates.
        private const int MissingLogic = 1, Leads = 2, Lags = 3, RelTypes = 4, HardConstraints = 5, HighFloat = 6,
            NegativeFloat = 7, HighDuration = 8, InvalidActual = 9, Resources = 10, Missed = 11, CPLI = 13, BEI = 14,
            InvalidForecast = 99;

        public DCMAToolNew()
        {
            Messages = new List<string>();
            LastError = "";
            CPLIErrorText = "";
            reset();
        }

        #region Inputs

        /// <summary>
        /// The tasks to assess. When null, Calculate extracts them from the settings' project item.
        /// </summary>
        public List<IBelrovelTask> Tasks { get; set; }

        public ProjectInformation ProjectInfo { get; set; }

        /// <summary>
        /// The project the tasks come from; an LOE filter runs on it.
        /// </summary>
        public ProjectItemData ItemData { get; set; }

        #endregion

        #region Results

        public List<string> Messages { get; private set; }
        public string LastError { get; private set; }

        public int TotalTaskCount { get; private set; }
        public int CompleteTaskCount { get; private set; }
        public int IncompleteTaskCount { get; private set; }
        public int TotalLinks { get; private set; }

        public int MissingLogicCount { get; private set; }
        public float MissingLogicScore { get; private set; }
        public bool MissingLogicAffectedByJustification { get; private set; }

        /// <summary>
        /// Lead (negative lag) links; HaveLeadCount counts the tasks they lead into.
        /// </summary>
        public int TotalLeadCount { get; private set; }
        public int HaveLeadCount { get; private set; }
        public float HaveLeadScore { get; private set; }
        public bool LeadAffectedByJustification { get; private set; }

        public int TotalLagCount { get; private set; }
        public int HaveLagCount { get; private set; }
        public float HaveLagScore { get; private set; }
        public bool LagAffectedByJustification { get; private set; }

        /// <summary>
        /// Tasks with at least one predecessor link that is not finish-to-start.
        /// </summary>
        public int RelTypeTaskCount { get; private set; }
        public float FSScore { get; private set; }
        public float FFSSScore { get; private set; }
        public float SFScore { get; private set; }
        public bool FSTypeAffectedByJustification { get; private set; }
        public bool FFTypeAffectedByJustification { get; private set; }
        public bool SSTypeAffectedByJustification { get; private set; }
        public bool SFTypeAffectedByJustification { get; private set; }

        public int HardConstraintCount { get; private set; }
        public float HardConstraintScore { get; private set; }
        public bool HardConstraintAffectedByJustification { get; private set; }

        public int HighFloatCount { get; private set; }
        public float HighFloatScore { get; private set; }
        public bool HighFloatAffectedByJustification { get; private set; }

        public int NegativeFloatCount { get; private set; }
        public float NegativeFloatScore { get; private set; }
        public bool NegativeFloatAffectedByJustification { get; private set; }

        public int HighDurationCount { get; private set; }
        public float HighDurationScore { get; private set; }
        public bool HighDurationAffectedByJustification { get; private set; }

        public int InvalidForecastDatesCount { get; private set; }
        public float InvalidForecastDatesScore { get; private set; }
        public bool InvalidForecastDatesAffectedByJustification { get; private set; }

        public int InvalidActualDatesCount { get; private set; }
        public float InvalidActualDatesScore { get; private set; }
        public bool InvalidActualDatesAffectedByJustification { get; private set; }

        public int NoAssignedResourcesCount { get; private set; }
        public float NoAssignedResourcesScore { get; private set; }
        public bool ResourcesAffectedByJustification { get; private set; }

        /// <summary>
        /// Of the tasks baselined to finish by the status date, those finishing after their
        /// baseline finish.
        /// </summary>
        public int MissedTasksCount { get; private set; }
        public float MissedTasksScore { get; private set; }
        public bool MissedAffectedByJustification { get; private set; }

        public DateTime LatestFinish { get; private set; }
        public IBelrovelTask LatestFinishTask { get; private set; }
        /// <summary>
        /// Working minutes from the status date to the latest finish.
        /// </summary>
        public double CPLILength { get; private set; }
        public float CPLILengthInDays { get; private set; }
        public float CPLIFloatInDays { get; private set; }
        /// <summary>
        /// (length + total float of the latest finishing task) / length, or -1 with CPLIErrorText.
        /// </summary>
        public float CPLIScore { get; private set; }
        public string CPLIErrorText { get; private set; }
        public bool CPLIAffectedByJustification { get; private set; }

        public int BaselinedAsCompleteCount { get; private set; }
        /// <summary>
        /// Baselined as complete tasks plus tasks missing a baseline finish.
        /// </summary>
        public int BEIBaselineCount { get; private set; }
        public int TraditionalBEICount { get; private set; }
        public int RevisedBEICount { get; private set; }
        /// <summary>
        /// Completed tasks / tasks baselined as complete.
        /// </summary>
        public float TraditionalBEIScore { get; private set; }
        /// <summary>
        /// Completed tasks / BEIBaselineCount.
        /// </summary>
        public float RevisedBEIScore { get; private set; }
        public bool BEIAffectedByJustification { get; private set; }

        public Dictionary<string, IBelrovelTask> GetTotalTasks() { return totalTasks; }
        public Dictionary<string, IBelrovelTask> GetBasedlinedAsCompleteTasks() { return baselinedAsComplete; }
        public Dictionary<string, IBelrovelTask> GetTraditionalBEITasks() { return completeTasks; }
        public Dictionary<string, IBelrovelTask> GetRevisedBEITasks() { return revisedBEITasks; }

        public Dictionary<string, IBelrovelTask> GetMissingLogicTasks() { return flagged[MissingLogic]; }
        public Dictionary<string, IBelrovelTask> GetHaveLeadTasks() { return flagged[Leads]; }
        public Dictionary<string, IBelrovelTask> GetHaveLagTasks() { return flagged[Lags]; }
        public Dictionary<string, IBelrovelTask> GetRelTypeTasks() { return flagged[RelTypes]; }
        public Dictionary<string, IBelrovelTask> GetHardConstraintTasks() { return flagged[HardConstraints]; }
        public Dictionary<string, IBelrovelTask> GetHighFloatTasks() { return flagged[HighFloat]; }
        public Dictionary<string, IBelrovelTask> GetNegativeFloatTasks() { return flagged[NegativeFloat]; }
        public Dictionary<string, IBelrovelTask> GetHighDurationTasks() { return flagged[HighDuration]; }
        public Dictionary<string, IBelrovelTask> GetInvalidForecastDateTasks() { return flagged[InvalidForecast]; }
        public Dictionary<string, IBelrovelTask> GetInvalidActualDateTasks() { return flagged[InvalidActual]; }
        public Dictionary<string, IBelrovelTask> GetNoAssignedResourcesTasks() { return flagged[Resources]; }
        public Dictionary<string, IBelrovelTask> GetMissedTasks() { return flagged[Missed]; }

        public Dictionary<string, IBelrovelTask> GetMissingLogicJustified() { return justified[MissingLogic]; }
        public Dictionary<string, IBelrovelTask> GetLeadJustified() { return justified[Leads]; }
        public Dictionary<string, IBelrovelTask> GetLagJustified() { return justified[Lags]; }
        public Dictionary<string, IBelrovelTask> GetRelTypeJustified() { return justified[RelTypes]; }
        public Dictionary<string, IBelrovelTask> GetHardConstraintJustified() { return justified[HardConstraints]; }
        public Dictionary<string, IBelrovelTask> GetHighFloatJustified() { return justified[HighFloat]; }
        public Dictionary<string, IBelrovelTask> GetNegativeFloatJustified() { return justified[NegativeFloat]; }
        public Dictionary<string, IBelrovelTask> GetHighDurationJustified() { return justified[HighDuration]; }
        public Dictionary<string, IBelrovelTask> GetInvalidForecastDatesJustified() { return justified[InvalidForecast]; }
        public Dictionary<string, IBelrovelTask> GetInvalidActualDatesJustified() { return justified[InvalidActual]; }
        public Dictionary<string, IBelrovelTask> GetResourcesJustified() { return justified[Resources]; }
        public Dictionary<string, IBelrovelTask> GetMissedJustified() { return justified[Missed]; }
        public Dictionary<string, IBelrovelTask> GetCPLIJustified() { return justified[CPLI]; }
        public Dictionary<string, IBelrovelTask> GetBEIJustified() { return justified[BEI]; }

        /// <summary>
        /// Links of one type ("FS", "FF", "SS" or "SF") into incomplete tasks.
        /// </summary>
        public int GetLinkCountByType(string linkType)
        {
            int count;
            return linkCounts.TryGetValue(linkType, out count) ? count : 0;
        }

        public int GetConstraintCountByType(ConstraintType constraintType)
        {
            int count;
            return constraintCounts.TryGetValue(constraintType, out count) ? count : 0;
        }

        #endregion

        /// <summary>
        /// Runs every check. Returns false with LastError set when the tasks cannot be read or the
        /// run fails, and false when it is cancelled.
        /// </summary>
        public bool Calculate(DCMASettings settings, BackgroundWorkerEx worker)
        {
            this.settings = settings;
            this.worker = worker;
            Messages.Clear();
            LastError = "";
            reset();

            try
            {
                report(5, "Reading tasks . . .");
                if (Tasks == null && !extractTasks())
                {
                    return false;
                }

                dayMinutes = (ProjectInfo != null && ProjectInfo.DayDuration > 0 ? ProjectInfo.DayDuration : 8.0) * 60;
                statusDate = ProjectInfo == null ? DateTime.MinValue : ProjectInfo.StatusDate;
                if (statusDate == DateTime.MinValue)
                {
                    statusDate = DateTime.Today;
                    Messages.Add("The project has no status date; today's date (" + statusDate.ToString("MM/dd/yyyy") + ") was used.");
                }

                List<IBelrovelTask> considered = Tasks.Where(t => !t.IsNullOrInactive() && !t.Summary && t.Subproject.Length <= 0 && !t.ExternalTask).ToList();
                HashSet<string> loe = findLOETasks(considered);
                List<IBelrovelTask> planned = considered.Where(t => !loe.Contains(t.UniqueID) && !t.Milestone).ToList();

                totalTasks = toDictionary(planned.Where(t => t.BaselineDuration > 0));
                completeTasks = toDictionary(totalTasks.Values.Where(isComplete));
                List<IBelrovelTask> incomplete = totalTasks.Values.Where(t => !isComplete(t)).ToList();
                TotalTaskCount = totalTasks.Count;
                CompleteTaskCount = completeTasks.Count;
                IncompleteTaskCount = incomplete.Count;

                if (cancelled()) return false;
                report(20, "Checking logic . . .");
                checkLogic(incomplete);

                if (cancelled()) return false;
                report(50, "Checking constraints, float and durations . . .");
                checkTasks(incomplete);

                if (cancelled()) return false;
                report(70, "Checking dates . . .");
                checkDates(planned);

                report(85, "Calculating CPLI . . .");
                checkCPLI(considered);

                report(100, "Done.");
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                Globals.Log.WriteLogLine(LogType.Error, ex.ToString());
                return false;
            }
        }

        #region Checks

        /// <summary>
        /// Checks 1 to 4 over the predecessor links of the incomplete tasks.
        /// </summary>
        private void checkLogic(List<IBelrovelTask> incomplete)
        {
            TaskDependencyHelper helper = new TaskDependencyHelper(Tasks.Where(t => t != null && t.Subproject.Length <= 0).ToList(), dayMinutes / 60);
            Dictionary<string, List<string>> successors = helper.Successors;
            Dictionary<string, List<string>> predecessors = helper.Predecessors;

            // One entry per link: successor task, type and lag.
            var links = new List<Tuple<IBelrovelTask, string, double>>();
            foreach (IBelrovelTask task in incomplete)
            {
                List<string> preds;
                if (!predecessors.TryGetValue(task.UniqueID, out preds))
                {
                    continue;
                }
                foreach (string pred in preds)
                {
                    string key = pred + "/" + task.UniqueID;
                    links.Add(Tuple.Create(task, linkName(helper.getTaskRelationship(pred, task.UniqueID)), helper.LinkLagTable[key]));
                }
            }
            TotalLinks = links.Count;

            MissingLogicScore = check(MissingLogic, incomplete.Where(t =>
                !predecessors.ContainsKey(t.UniqueID) || !successors.ContainsKey(t.UniqueID) || successors[t.UniqueID].Count == 0), IncompleteTaskCount);
            MissingLogicCount = flagged[MissingLogic].Count;
            MissingLogicAffectedByJustification = affected(MissingLogic);

            check(Leads, links.Where(l => l.Item3 < 0).Select(l => l.Item1), 1);
            HaveLeadCount = flagged[Leads].Count;
            TotalLeadCount = links.Count(l => l.Item3 < 0 && flagged[Leads].ContainsKey(l.Item1.UniqueID));
            HaveLeadScore = percent(links.Count(l => l.Item3 < 0 && counted(Leads, l.Item1)), TotalLinks);
            LeadAffectedByJustification = affected(Leads);

            check(Lags, links.Where(l => l.Item3 > 0).Select(l => l.Item1), 1);
            HaveLagCount = flagged[Lags].Count;
            TotalLagCount = links.Count(l => l.Item3 > 0 && flagged[Lags].ContainsKey(l.Item1.UniqueID));
            HaveLagScore = percent(links.Count(l => l.Item3 > 0 && counted(Lags, l.Item1)), TotalLinks);
            LagAffectedByJustification = affected(Lags);

            check(RelTypes, links.Where(l => l.Item2 != "FS").Select(l => l.Item1), 1);
            RelTypeTaskCount = flagged[RelTypes].Count;
            foreach (string type in new[] { "FS", "FF", "SS", "SF" })
            {
                linkCounts[type] = links.Count(l => l.Item2 == type && counted(RelTypes, l.Item1));
            }
            FSScore = percent(GetLinkCountByType("FS"), TotalLinks);
            FFSSScore = percent(GetLinkCountByType("FF") + GetLinkCountByType("SS"), TotalLinks);
            SFScore = percent(GetLinkCountByType("SF"), TotalLinks);
            Func<string, bool> typeAffected = type => affected(RelTypes) && links.Any(l => l.Item2 == type && !counted(RelTypes, l.Item1));
            FSTypeAffectedByJustification = typeAffected("FS");
            FFTypeAffectedByJustification = typeAffected("FF");
            SSTypeAffectedByJustification = typeAffected("SS");
            SFTypeAffectedByJustification = typeAffected("SF");
        }

        /// <summary>
        /// Checks 5 to 8 and 10 over the incomplete tasks.
        /// </summary>
        private void checkTasks(List<IBelrovelTask> incomplete)
        {
            ConstraintType[] hard = { ConstraintType.MustStartOn, ConstraintType.MustFinishOn, ConstraintType.OnOrBeforeStart, ConstraintType.OnOrBeforeFinish };
            if (settings != null && settings.IgnoreConstraints)
            {
                Messages.Add("Constraints were ignored: no task is counted as having a hard constraint.");
                hard = new ConstraintType[0];
            }
            HardConstraintScore = check(HardConstraints, incomplete.Where(t => hard.Contains(t.ConstraintType)), IncompleteTaskCount);
            HardConstraintCount = flagged[HardConstraints].Count;
            HardConstraintAffectedByJustification = affected(HardConstraints);
            foreach (ConstraintType type in hard)
            {
                constraintCounts[type] = flagged[HardConstraints].Values.Count(t => t.ConstraintType == type);
            }

            HighFloatScore = check(HighFloat, incomplete.Where(t => t.TotalSlack > HighDays * dayMinutes), IncompleteTaskCount);
            HighFloatCount = flagged[HighFloat].Count;
            HighFloatAffectedByJustification = affected(HighFloat);

            NegativeFloatScore = check(NegativeFloat, incomplete.Where(t => t.TotalSlack < 0), IncompleteTaskCount);
            NegativeFloatCount = flagged[NegativeFloat].Count;
            NegativeFloatAffectedByJustification = affected(NegativeFloat);

            // Long tasks beyond the detail planning period are planning packages, so only those
            // starting within it count.
            DateTime periodEnd = DateTime.MaxValue;
            if (settings != null && settings.PlanningPeriod == DetailPlanningPeriod.SixMonthsFromStatus)
            {
                periodEnd = statusDate.AddMonths(6);
            }
            else if (settings != null && settings.PlanningPeriod == DetailPlanningPeriod.CustomDateRange)
            {
                periodEnd = settings.DetailPeriodEndDate;
            }
            if (periodEnd != DateTime.MaxValue)
            {
                Messages.Add("High Duration counts only the tasks starting on or before " + periodEnd.ToString("MM/dd/yyyy") + ", the end of the detail planning period.");
            }
            HighDurationScore = check(HighDuration, incomplete.Where(t => t.BaselineDuration > HighDays * dayMinutes && t.Start <= periodEnd), IncompleteTaskCount);
            HighDurationCount = flagged[HighDuration].Count;
            HighDurationAffectedByJustification = affected(HighDuration);

            NoAssignedResourcesScore = check(Resources, incomplete.Where(t => t.Duration >= dayMinutes && t.BaselineWork <= 0 && t.BaselineCost <= 0), IncompleteTaskCount);
            NoAssignedResourcesCount = flagged[Resources].Count;
            ResourcesAffectedByJustification = affected(Resources);
        }

        /// <summary>
        /// Checks 9, 11 and 14 against the status date.
        /// </summary>
        private void checkDates(List<IBelrovelTask> planned)
        {
            List<IBelrovelTask> total = totalTasks.Values.ToList();

            InvalidForecastDatesScore = check(InvalidForecast, total.Where(t => t.ActualFinish == DateTime.MinValue
                && ((t.ActualStart == DateTime.MinValue && t.Start < statusDate) || t.Finish < statusDate)), TotalTaskCount);
            InvalidForecastDatesCount = flagged[InvalidForecast].Count;
            InvalidForecastDatesAffectedByJustification = affected(InvalidForecast);

            InvalidActualDatesScore = check(InvalidActual, total.Where(t => t.ActualStart > statusDate || t.ActualFinish > statusDate), TotalTaskCount);
            InvalidActualDatesCount = flagged[InvalidActual].Count;
            InvalidActualDatesAffectedByJustification = affected(InvalidActual);

            baselinedAsComplete = toDictionary(total.Where(t => t.BaselineFinish != DateTime.MinValue && t.BaselineFinish <= statusDate));
            BaselinedAsCompleteCount = baselinedAsComplete.Count;

            MissedTasksScore = check(Missed, baselinedAsComplete.Values.Where(t => t.FinishVariance > 0 || t.Finish > t.BaselineFinish), BaselinedAsCompleteCount);
            MissedTasksCount = flagged[Missed].Count;
            MissedAffectedByJustification = affected(Missed);

            revisedBEITasks = toDictionary(baselinedAsComplete.Values.Concat(planned.Where(t => t.BaselineFinish == DateTime.MinValue)));
            BEIBaselineCount = revisedBEITasks.Count;
            RevisedBEICount = revisedBEITasks.Count;
            TraditionalBEICount = CompleteTaskCount;

            // Tasks that should have finished and have not; a justified one leaves the
            // denominators when justification affects the score.
            check(BEI, baselinedAsComplete.Values.Where(t => !isComplete(t)), 1);
            int excused = affects(BEI) ? justified[BEI].Count : 0;
            BEIAffectedByJustification = affected(BEI);
            TraditionalBEIScore = ratio(CompleteTaskCount, BaselinedAsCompleteCount - excused);
            RevisedBEIScore = ratio(CompleteTaskCount, BEIBaselineCount - excused);
        }

        /// <summary>
        /// Check 13: the critical path runs from the status date to the latest finish, and its
        /// float is the total float of the task finishing last.
        /// </summary>
        private void checkCPLI(List<IBelrovelTask> considered)
        {
            LatestFinishTask = considered.Where(t => t.Finish != DateTime.MinValue).OrderByDescending(t => t.Finish).FirstOrDefault();
            if (LatestFinishTask == null)
            {
                CPLIScore = -1;
                CPLIErrorText = "No task has a finish date.";
                return;
            }
            LatestFinish = LatestFinishTask.Finish;
            check(CPLI, new[] { LatestFinishTask }, 1);

            int workDays = 0;
            for (DateTime day = statusDate.Date.AddDays(1); day <= LatestFinish.Date; day = day.AddDays(1))
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                {
                    workDays++;
                }
            }
            CPLILength = workDays * dayMinutes;
            CPLILengthInDays = workDays;
            CPLIFloatInDays = (float)(LatestFinishTask.TotalSlack / dayMinutes);
            if (CPLILength <= 0)
            {
                CPLIScore = -1;
                CPLIErrorText = "The latest finish (" + LatestFinish.ToString("MM/dd/yyyy") + ") is not after the status date (" + statusDate.ToString("MM/dd/yyyy") + "), so there is no critical path length.";
                return;
            }
            CPLIScore = (float)((CPLILength + LatestFinishTask.TotalSlack) / CPLILength);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Splits the matching tasks into flagged and justified ones for a check and returns the
        /// percentage of the denominator they make, justified ones left out when they affect the
        /// score.
        /// </summary>
        private float check(int number, IEnumerable<IBelrovelTask> matches, int denominator)
        {
            foreach (IBelrovelTask task in matches)
            {
                string text = justificationText(number, task);
                if (text == null)
                {
                    flagged[number][task.UniqueID] = task;
                }
                else
                {
                    task.JustificationText = text;
                    justified[number][task.UniqueID] = task;
                }
            }
            int numerator = flagged[number].Count + (affects(number) ? 0 : justified[number].Count);
            return percent(numerator, denominator);
        }

        /// <summary>
        /// The text that justifies the task for a check, or null when it is not justified.
        /// </summary>
        private string justificationText(int number, IBelrovelTask task)
        {
            Criteria criteria = criterion(number);
            if (criteria == null || !criteria.GlobalJustificationFlagOn || !criteria.AllowsJustification || string.IsNullOrEmpty(criteria.JustificationField))
            {
                return null;
            }
            object value = readField(task, criteria.JustificationField);
            string text = value == null ? "" : value.ToString().Trim();
            return text.Length > 0 ? text : null;
        }

        private bool affects(int number)
        {
            Criteria criteria = criterion(number);
            return criteria != null && criteria.JustificationAffectsScoring;
        }

        private bool affected(int number)
        {
            return affects(number) && justified[number].Count > 0;
        }

        /// <summary>
        /// Whether a task's links count in a link check: not when it is justified and that
        /// affects the score.
        /// </summary>
        private bool counted(int number, IBelrovelTask task)
        {
            return !(affects(number) && justified[number].ContainsKey(task.UniqueID));
        }

        private Criteria criterion(int number)
        {
            Criteria criteria = null;
            if (settings != null && settings.Criteria != null)
            {
                settings.Criteria.TryGetValue(number, out criteria);
            }
            return criteria;
        }

        /// <summary>
        /// The tasks marked as level of effort in the way the settings choose: a flag field that
        /// is set, a field whose value equals (or contains) the given text, or the tasks of a
        /// filter.
        /// </summary>
        private HashSet<string> findLOETasks(List<IBelrovelTask> tasks)
        {
            HashSet<string> loe = new HashSet<string>();
            if (settings == null)
            {
                return loe;
            }

            MappingRelationship mapping = settings.LOEMappingRelationship;
            CriteriaFieldDefinition field = settings.LOEFieldDefinition;
            if ((mapping == MappingRelationship.StandardBoolean || mapping == MappingRelationship.CustomFieldIsTrue) && field != null)
            {
                foreach (IBelrovelTask task in tasks)
                {
                    object value = fieldValue(field, task);
                    bool flag;
                    if (value is bool ? (bool)value : (value != null && bool.TryParse(value.ToString(), out flag) && flag))
                    {
                        loe.Add(task.UniqueID);
                    }
                }
            }
            else if ((mapping == MappingRelationship.StandardDuration || mapping == MappingRelationship.CustomFieldContainsString) && field != null)
            {
                string wanted = (settings.LOEFieldValue ?? "").Trim().ToLower();
                foreach (IBelrovelTask task in tasks)
                {
                    object value = fieldValue(field, task);
                    string text = value == null ? null : value.ToString().Trim().ToLower();
                    if (text != null && (mapping == MappingRelationship.StandardDuration ? text == wanted : text.Contains(wanted)))
                    {
                        loe.Add(task.UniqueID);
                    }
                }
            }
            else if ((mapping == MappingRelationship.Filter || mapping == MappingRelationship.CustomFilter) && !string.IsNullOrEmpty(settings.LOEFilterName))
            {
                ITaskProvider provider = ProjectInfo == null ? null : ProjectInfo.TaskProvider;
                if (provider == null)
                {
                    Messages.Add("The LOE filter \"" + settings.LOEFilterName + "\" could not be run; no LOE tasks were identified.");
                    return loe;
                }
                foreach (IBelrovelTask task in provider.RunFilter(ItemData, settings.LOEFilterName) ?? new List<IBelrovelTask>())
                {
                    loe.Add(task.UniqueID);
                }
            }

            if (loe.Count > 0)
            {
                Messages.Add(loe.Count + " LOE task" + (loe.Count == 1 ? " was" : "s were") + " left out of the assessment.");
            }
            return loe;
        }

        /// <summary>
        /// A custom field's value as the task provider gives it, or, when there is no provider,
        /// read from the task property that the field names (its ItemData, else its Name).
        /// </summary>
        private object fieldValue(CriteriaFieldDefinition field, IBelrovelTask task)
        {
            if (ProjectInfo != null && ProjectInfo.TaskProvider != null)
            {
                return ProjectInfo.TaskProvider.GetFieldValue(field, task);
            }
            return readField(task, string.IsNullOrEmpty(field.ItemData) ? field.Name : field.ItemData);
        }

        private static object readField(IBelrovelTask task, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            PropertyInfo property = typeof(IBelrovelTask).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property == null ? null : property.GetValue(task, null);
        }

        private bool extractTasks()
        {
            TaskAbstracter abstracter = (settings == null ? null : settings.TaskAbstracter) ?? new TaskAbstracter();
            ProjectSetItem item = settings == null ? null : settings.ProjectItem;
            Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
            Dictionary<string, ProjectInformation> infoByName = new Dictionary<string, ProjectInformation>();
            if (item == null || !abstracter.ExtractTasks(tasksByProject, infoByName, new List<ProjectSetItem> { item }))
            {
                LastError = item == null ? "No project was given." : string.Join(" ", abstracter.ErrorList);
                return false;
            }
            Tasks = tasksByProject.Values.FirstOrDefault() ?? new List<IBelrovelTask>();
            if (ProjectInfo == null)
            {
                ProjectInfo = infoByName.Values.FirstOrDefault() ?? abstracter.GetProjectInformation(item).Values.FirstOrDefault();
            }
            if (ItemData == null && item.ProjectFiles.Count > 0)
            {
                ItemData = item.ProjectFiles[0].CreateProjectItemData();
            }
            return true;
        }

        private void reset()
        {
            foreach (int number in new[] { MissingLogic, Leads, Lags, RelTypes, HardConstraints, HighFloat, NegativeFloat, HighDuration, InvalidActual, Resources, Missed, CPLI, BEI, InvalidForecast })
            {
                flagged[number] = new Dictionary<string, IBelrovelTask>();
                justified[number] = new Dictionary<string, IBelrovelTask>();
            }
            linkCounts = new Dictionary<string, int>();
            constraintCounts = new Dictionary<ConstraintType, int>();
            CPLIErrorText = "";
        }

        private bool cancelled()
        {
            return worker != null && worker.CancellationPending;
        }

        private void report(int percentage, string text)
        {
            if (worker != null && worker.WorkerReportsProgress)
            {
                worker.ReportProgress(percentage, text);
            }
        }

        private static bool isComplete(IBelrovelTask task)
        {
            return task.PercentComplete >= 100 || task.ActualFinish != DateTime.MinValue;
        }

        private static Dictionary<string, IBelrovelTask> toDictionary(IEnumerable<IBelrovelTask> tasks)
        {
            Dictionary<string, IBelrovelTask> result = new Dictionary<string, IBelrovelTask>();
            foreach (IBelrovelTask task in tasks)
            {
                result[task.UniqueID] = task;
            }
            return result;
        }

        private static string linkName(TaskRelationship relationship)
        {
            switch (relationship)
            {
                case TaskRelationship.FinishToFinish:
                    return "FF";
                case TaskRelationship.StartToStart:
                    return "SS";
                case TaskRelationship.StartToFinish:
                    return "SF";
                default:
                    return "FS";
            }
        }

        private static float percent(int count, int denominator)
        {
            return denominator == 0 ? float.NaN : 100.0f * count / denominator;
        }

        private static float ratio(int count, int denominator)
        {
            return denominator <= 0 ? float.NaN : (float)count / denominator;
        }

        #endregion
    }
}
