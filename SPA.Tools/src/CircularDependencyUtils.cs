namespace SPA.Tools
{
    using System.Collections.Generic;
    using System.Linq;
    using SPAInternal;

    /// <summary>
    /// Finds the circular dependency chains in a successor table. Tasks that cannot lie on a loop
    /// are trimmed first; each chain found is written as "/UID/.../UID/" with its first task
    /// repeated at the end.
    /// </summary>
    public class CircularDependencyUtils
    {
        #region Private Declarations
        private readonly Dictionary<string, List<string>> successors;
        private readonly Dictionary<string, List<string>> predecessors;
        private readonly BackgroundWorkerEx worker;
        #endregion

        #region Constructors
        /// <summary>
        /// The tables are copied, so trimming leaves the caller's tables as they are.
        /// </summary>
        public CircularDependencyUtils(Dictionary<string, List<string>> successors, Dictionary<string, List<string>> predecessors, BackgroundWorkerEx worker)
        {
            this.successors = successors.ToDictionary(p => p.Key, p => new List<string>(p.Value));
            this.predecessors = predecessors.ToDictionary(p => p.Key, p => new List<string>(p.Value));
            foreach (string uid in this.successors.Keys.Concat(this.successors.Values.SelectMany(p => p)).ToList())
            {
                if (!this.successors.ContainsKey(uid))
                {
                    this.successors.Add(uid, new List<string>());
                }
                if (!this.predecessors.ContainsKey(uid))
                {
                    this.predecessors.Add(uid, new List<string>());
                }
            }
            this.worker = worker;
            this.ThePaths = new List<string>();
            this.TotalNodes = this.successors.Count;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The nodes left in the tables; it shrinks while trimming.
        /// </summary>
        public int TotalNodes { get; set; }

        public List<string> ThePaths { get; private set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Repeatedly removes tasks that have no predecessor left, since no loop can pass through
        /// them.
        /// </summary>
        public void trimEntryNodes()
        {
            this.trim(this.predecessors, this.successors);
        }

        /// <summary>
        /// Repeatedly removes tasks that have no successor left.
        /// </summary>
        public void trimExitNodes()
        {
            this.trim(this.successors, this.predecessors);
        }

        /// <summary>
        /// Finds every chain among the tasks left after trimming. Each chain is reported once,
        /// starting at its task that comes first in the schedule.
        /// </summary>
        public void findChains(ToolUtils utils)
        {
            List<string> order = this.successors.Keys.OrderBy(p => sortKey(utils, p)).ToList();
            Dictionary<string, int> rank = new Dictionary<string, int>();
            for (int i = 0; i < order.Count; i++)
            {
                rank.Add(order[i], i);
            }

            int done = 0;
            foreach (string start in order)
            {
                if (this.worker != null && this.worker.CancellationPending)
                {
                    return;
                }

                List<string> path = new List<string> { start };
                this.walk(start, start, rank, path, new HashSet<string> { start });

                done++;
                this.report(50 + (30 * done / System.Math.Max(this.TotalNodes, order.Count)), "");
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Removes every node whose list in "from" is empty, with its links, until none is left.
        /// </summary>
        private void trim(Dictionary<string, List<string>> from, Dictionary<string, List<string>> to)
        {
            Queue<string> queue = new Queue<string>(from.Where(p => p.Value.Count == 0).Select(p => p.Key));
            while (queue.Count > 0)
            {
                string uid = queue.Dequeue();
                if (!to.ContainsKey(uid))
                {
                    continue;
                }
                foreach (string next in to[uid].Where(p => from.ContainsKey(p)))
                {
                    from[next].Remove(uid);
                    if (from[next].Count == 0)
                    {
                        queue.Enqueue(next);
                    }
                }
                from.Remove(uid);
                to.Remove(uid);
                this.TotalNodes = this.successors.Count;
            }
        }

        /// <summary>
        /// Depth-first search from start over tasks ranked after it, recording each way back to
        /// start as a chain.
        /// </summary>
        private void walk(string start, string current, Dictionary<string, int> rank, List<string> path, HashSet<string> onPath)
        {
            foreach (string next in this.successors[current])
            {
                if (next == start)
                {
                    string chain = "/" + string.Join("/", path) + "/" + start + "/";
                    this.ThePaths.Add(chain);
                    this.report(-1, "Chain found: " + path.Count + " tasks");
                }
                else if (rank[next] > rank[start] && !onPath.Contains(next))
                {
                    path.Add(next);
                    onPath.Add(next);
                    this.walk(start, next, rank, path, onPath);
                    onPath.Remove(next);
                    path.RemoveAt(path.Count - 1);
                }
            }
        }

        /// <summary>
        /// Orders tasks by their numeric ID where the task is known, then by unique ID.
        /// </summary>
        private static string sortKey(ToolUtils utils, string uid)
        {
            double id;
            if (utils != null && utils.TasksByUID != null && utils.TasksByUID.ContainsKey(uid)
                && double.TryParse(utils.TasksByUID[uid].ID, out id))
            {
                return id.ToString("000000000000.####");
            }
            return "~" + uid;
        }

        private void report(int percent, string text)
        {
            if (this.worker != null && this.worker.WorkerReportsProgress)
            {
                this.worker.ReportProgress(percent, text);
            }
        }
        #endregion
    }
}
