using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;

namespace SPA.Tools.criticalpath
{
    /// <summary>
    /// Finds the longest chains of linked tasks between a start date and an end date or an end
    /// task: the chains of links, each taken by its type and lag, that drive the end task's
    /// finish. Paths are lists of task unique IDs; every path tied for the longest length is kept,
    /// unless ShowOnePath asks for the first one only.
    /// </summary>
    public class CriticalPath
    {
        /// <summary>
        /// Above this many tied paths they are counted but not listed.
        /// </summary>
        private const long MaxListedPaths = 1000;

        private readonly ProjectSetItem projectItem;
        private readonly ProjectInformation projectInfo;
        private readonly string appFolder;
        private readonly BackgroundWorkerEx worker;

        private Dictionary<string, IBelrovelTask> tasksByUID = new Dictionary<string, IBelrovelTask>();
        private ToolUtils utils;
        private Dictionary<string, List<string>> successors;
        private Dictionary<string, List<string>> predecessors;

        public CriticalPath(ProjectSetItem projectItem, ProjectInformation projectInfo, string appFolder, BackgroundWorkerEx worker)
        {
            this.projectItem = projectItem;
            this.projectInfo = projectInfo;
            this.appFolder = appFolder;
            this.worker = worker;
            CriticalPaths = new List<List<string>>();
            CalcError = "";
        }

        /// <summary>
        /// The tasks to walk. When left null, calculatePath extracts them from the project item.
        /// </summary>
        public List<IBelrovelTask> Tasks { get; set; }

        public bool ShowOnePath { get; set; }

        public List<List<string>> CriticalPaths { get; private set; }

        /// <summary>
        /// The number of paths tied for the longest length (1 with ShowOnePath).
        /// </summary>
        public long TotalPaths { get; private set; }

        /// <summary>
        /// The units of work of a run; progress reports count the units still to do.
        /// </summary>
        public int TotalProcessCount { get; private set; }

        public float LongestPathLengthInDays { get; private set; }

        public string CalcError { get; private set; }

        /// <summary>
        /// Longest paths among the tasks that start on or after start and finish on or before end.
        /// Returns the number of paths found, or -1 with CalcError set.
        /// </summary>
        public int calculatePath(DateTime start, DateTime end)
        {
            if (end < start)
            {
                return fail("The end of the path is before its start.");
            }
            return calculate(start, end, null);
        }

        /// <summary>
        /// Longest paths that start on or after start and end at the given task.
        /// </summary>
        public int calculatePath(DateTime start, IBelrovelTask endTask)
        {
            if (endTask == null)
            {
                return fail("No end task is selected.");
            }
            return calculate(start, DateTime.MaxValue, endTask.UniqueID);
        }

        /// <summary>
        /// The task's duration in minutes, or 0 for an unknown unique ID.
        /// </summary>
        public double getDuration(string uniqueID)
        {
            IBelrovelTask task;
            return tasksByUID.TryGetValue(uniqueID, out task) ? task.Duration : 0.0;
        }

        public List<IBelrovelTask> taskListFromPath(List<string> path)
        {
            return path.Where(p => tasksByUID.ContainsKey(p)).Select(p => tasksByUID[p]).ToList();
        }

        private int calculate(DateTime start, DateTime end, string endUID)
        {
            CriticalPaths = new List<List<string>>();
            TotalPaths = 0;
            LongestPathLengthInDays = 0;
            CalcError = "";

            if (Tasks == null && !extractTasks())
            {
                return -1;
            }

            double dayHours = projectInfo != null && projectInfo.DayDuration > 0 ? projectInfo.DayDuration : 8.0;
            utils = new ToolUtils(Tasks, false, appFolder, dayHours);
            utils.buildData();
            successors = utils.buildSuccessors();
            predecessors = utils.buildPredecessors();
            tasksByUID = utils.TasksByUID;

            // Summary tasks carry no logic of their own on a path.
            HashSet<string> nodes = new HashSet<string>(tasksByUID.Values
                .Where(t => !t.Summary && t.Start >= start && t.Finish <= end)
                .Select(t => t.UniqueID));
            if (endUID != null)
            {
                if (!nodes.Contains(endUID))
                {
                    return fail("The selected task is not part of the path network.");
                }
                nodes.IntersectWith(reachingTo(endUID, nodes));
            }

            TotalProcessCount = nodes.Count;
            report(TotalProcessCount, "Ordering " + nodes.Count + " tasks . . .");

            List<string> order = topologicalOrder(nodes);
            if (order == null)
            {
                return fail("The tasks hold a circular dependency, so there is no longest path. Run the Circular Dependency Checker first.");
            }

            // best: the task's finish, counted from the start of its paths, where its latest link
            // puts it but not before its own duration; count: how many paths drive it.
            Dictionary<string, double> best = new Dictionary<string, double>();
            Dictionary<string, long> count = new Dictionary<string, long>();
            foreach (string uid in order)
            {
                best[uid] = predecessors[uid].Where(p => nodes.Contains(p)).Select(p => linkFinish(p, uid, best)).Concat(new[] { getDuration(uid) }).Max();
                List<string> preds = drivers(uid, best, nodes);
                count[uid] = preds.Count == 0 ? 1 : preds.Sum(p => Math.Min(count[p], MaxListedPaths));
            }

            List<string> ends = endUID != null
                ? new List<string> { endUID }
                : nodes.Where(p => !successors[p].Any(s => nodes.Contains(s))).ToList();
            if (ends.Count == 0)
            {
                report(0, "No tasks lie between the start and the end.");
                return 0;
            }

            double longest = ends.Max(p => best[p]);
            List<string> longestEnds = ends.Where(p => same(best[p], longest)).ToList();
            TotalPaths = ShowOnePath ? 1 : longestEnds.Sum(p => count[p]);

            if (TotalPaths < MaxListedPaths)
            {
                foreach (string uid in longestEnds)
                {
                    listPaths(uid, new List<string>(), best, nodes);
                    if (ShowOnePath)
                    {
                        break;
                    }
                }
            }

            LongestPathLengthInDays = (float)(longest / (dayHours * 60));
            report(0, "Longest path: " + LongestPathLengthInDays.ToString("f2") + " days");

            return (int)Math.Min(TotalPaths, int.MaxValue);
        }

        /// <summary>
        /// Walks back from uid along the predecessors that drive its finish, adding one path for
        /// every start task reached.
        /// </summary>
        private void listPaths(string uid, List<string> tail, Dictionary<string, double> best, HashSet<string> nodes)
        {
            if (ShowOnePath && CriticalPaths.Count > 0)
            {
                return;
            }

            tail.Insert(0, uid);
            List<string> preds = drivers(uid, best, nodes);
            if (preds.Count == 0)
            {
                CriticalPaths.Add(new List<string>(tail));
            }
            foreach (string pred in preds)
            {
                listPaths(pred, tail, best, nodes);
            }
            tail.RemoveAt(0);
        }

        /// <summary>
        /// The predecessors whose links put uid's finish where best has it.
        /// </summary>
        private List<string> drivers(string uid, Dictionary<string, double> best, HashSet<string> nodes)
        {
            return predecessors[uid].Where(p => nodes.Contains(p) && same(linkFinish(p, uid, best), best[uid])).ToList();
        }

        /// <summary>
        /// The finish the link from one task gives the next: a link from the start (SS, SF) counts
        /// from the first task's start, one to the finish (FF, SF) sets the next task's finish, and
        /// the lag is added between.
        /// </summary>
        private double linkFinish(string fromUID, string toUID, Dictionary<string, double> best)
        {
            TaskRelationship type = utils.getRelationship(fromUID, toUID);
            bool fromStart = type == TaskRelationship.StartToStart || type == TaskRelationship.StartToFinish;
            bool toFinish = type == TaskRelationship.FinishToFinish || type == TaskRelationship.StartToFinish;
            return best[fromUID] - (fromStart ? getDuration(fromUID) : 0) + utils.getLag(fromUID, toUID) + (toFinish ? 0 : getDuration(toUID));
        }

        private HashSet<string> reachingTo(string endUID, HashSet<string> nodes)
        {
            HashSet<string> found = new HashSet<string> { endUID };
            Stack<string> stack = new Stack<string>(found);
            while (stack.Count > 0)
            {
                foreach (string pred in predecessors[stack.Pop()].Where(p => nodes.Contains(p) && found.Add(p)))
                {
                    stack.Push(pred);
                }
            }
            return found;
        }

        /// <summary>
        /// Orders the tasks so every task comes after its predecessors, or returns null when they
        /// hold a loop.
        /// </summary>
        private List<string> topologicalOrder(HashSet<string> nodes)
        {
            Dictionary<string, int> waiting = nodes.ToDictionary(p => p, p => predecessors[p].Count(q => nodes.Contains(q)));
            Queue<string> ready = new Queue<string>(waiting.Where(p => p.Value == 0).Select(p => p.Key));
            List<string> order = new List<string>();
            while (ready.Count > 0)
            {
                string uid = ready.Dequeue();
                order.Add(uid);
                foreach (string next in successors[uid].Where(p => nodes.Contains(p)))
                {
                    if (--waiting[next] == 0)
                    {
                        ready.Enqueue(next);
                    }
                }
            }
            return order.Count == nodes.Count ? order : null;
        }

        private bool extractTasks()
        {
            TaskAbstracter abstracter = new TaskAbstracter();
            Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
            if (projectItem == null || !abstracter.ExtractTasks(tasksByProject, new Dictionary<string, ProjectInformation>(), new List<ProjectSetItem> { projectItem }))
            {
                fail("The project's tasks could not be read. " + (abstracter.ErrorList == null ? "" : string.Join(" ", abstracter.ErrorList)));
                return false;
            }
            Tasks = tasksByProject.Values.FirstOrDefault() ?? new List<IBelrovelTask>();
            return true;
        }

        private int fail(string error)
        {
            CalcError = error;
            return -1;
        }

        private static bool same(double a, double b)
        {
            return Math.Abs(a - b) < 0.001;
        }

        private void report(int remaining, string text)
        {
            if (worker != null && worker.WorkerReportsProgress)
            {
                worker.ReportProgress(remaining, text);
            }
        }
    }
}
