namespace SPA.Tools
{
    using System.Collections.Generic;
    using System.Linq;
    using SPACommon;
    using SPAInternal;

    /// <summary>
    /// Builds the link tables the tools walk: for each top-level task, keyed by unique ID as a
    /// string, the unique IDs of its successors and of its predecessors.
    /// </summary>
    public class ToolUtils
    {
        #region Private Declarations
        private readonly List<IBelrovelTask> tasks;
        private readonly bool logTables;
        private readonly string appDataFolder;
        private readonly double dayDuration;
        private TaskDependencyHelper helper;
        private Dictionary<string, IBelrovelTask> tasksByUID;
        #endregion

        #region Constructors
        /// <summary>
        /// With logTables set, the built tables are written to tools.log in the app data folder.
        /// Lags in days and weeks are read with dayDuration hours to the day.
        /// </summary>
        public ToolUtils(List<IBelrovelTask> tasks, bool logTables, string appDataFolder, double dayDuration = 8.0)
        {
            this.tasks = tasks ?? new List<IBelrovelTask>();
            this.logTables = logTables;
            this.appDataFolder = appDataFolder;
            this.dayDuration = dayDuration;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The number of tasks with at least one successor, counted by buildSuccessors. Only these
        /// can lie on a chain.
        /// </summary>
        public int TotalNodes { get; set; }

        /// <summary>
        /// The top-level tasks keyed by unique ID, filled by buildData.
        /// </summary>
        public Dictionary<string, IBelrovelTask> TasksByUID
        {
            get { return this.tasksByUID; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reads the links of every active top-level task. Null, inactive and subproject tasks are
        /// left out.
        /// </summary>
        public void buildData()
        {
            List<IBelrovelTask> usable = this.tasks.Where(p => !p.IsNullOrInactive() && p.Subproject.Length <= 0).ToList();

            this.tasksByUID = new Dictionary<string, IBelrovelTask>();
            foreach (IBelrovelTask task in usable)
            {
                if (!this.tasksByUID.ContainsKey(task.UniqueID))
                {
                    this.tasksByUID.Add(task.UniqueID, task);
                }
            }

            this.helper = new TaskDependencyHelper(usable, this.dayDuration);
        }

        public Dictionary<string, List<string>> buildSuccessors()
        {
            if (this.helper == null)
            {
                this.buildData();
            }

            Dictionary<string, List<string>> successors = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, List<string>> entry in this.helper.Successors)
            {
                successors[entry.Key] = new List<string>(entry.Value);
            }

            this.TotalNodes = successors.Count(p => p.Value.Count > 0);
            this.writeTable("Successors", successors);

            return successors;
        }

        public Dictionary<string, List<string>> buildPredecessors()
        {
            if (this.helper == null)
            {
                this.buildData();
            }

            // Every task gets an entry, so a task without predecessors has an empty list.
            Dictionary<string, List<string>> predecessors = this.tasksByUID.Keys.ToDictionary(p => p, p => new List<string>());
            foreach (KeyValuePair<string, List<string>> entry in this.helper.Predecessors)
            {
                if (predecessors.ContainsKey(entry.Key))
                {
                    predecessors[entry.Key].AddRange(entry.Value);
                }
            }

            this.writeTable("Predecessors", predecessors);

            return predecessors;
        }

        /// <summary>
        /// The link type between two tasks, or NoLink when they are not linked.
        /// </summary>
        public TaskRelationship getRelationship(string fromUID, string toUID)
        {
            return this.helper.getTaskRelationship(fromUID, toUID);
        }

        /// <summary>
        /// The lag of the link between two tasks in minutes, or 0 when they are not linked.
        /// </summary>
        public double getLag(string fromUID, string toUID)
        {
            double lag;
            return this.helper.LinkLagTable.TryGetValue(fromUID + "/" + toUID, out lag) ? lag : 0.0;
        }
        #endregion

        #region Private Methods
        private void writeTable(string title, Dictionary<string, List<string>> table)
        {
            if (!this.logTables)
            {
                return;
            }

            SPLog log = new SPLog(this.appDataFolder, "tools.log", LogType.ApplicationLog);
            log.WriteLogLine(LogType.ApplicationLog, title + ":");
            foreach (KeyValuePair<string, List<string>> entry in table)
            {
                log.WriteLogLine(LogType.ApplicationLog, entry.Key + ": " + string.Join(",", entry.Value));
            }
        }
        #endregion
    }
}
