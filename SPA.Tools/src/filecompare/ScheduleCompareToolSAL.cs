/*
 * Compares two versions of a schedule and records, by task key, which tasks were added or removed
 * and which were late, early or changed. The constructor only stores the two project items, the
 * key field chosen for each project and an optional progress worker. Calculate resets every result
 * collection and loads both projects through SALFactory. It keys each project's tasks with
 * GetUniqueFieldTypeValue into P1Tasks and P2Tasks, then finds keys only in the second project.
 * Last, it walks the first project's keys, marking removed tasks and comparing matched ones
 * against the second project's status date. Results stay in the public properties until the next
 * Calculate call clears them, and progress goes to AmountCompleted and the worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;

namespace SPA.Tools.filecompare
{
	/// <summary>
	/// Compares two schedules task by task, matching tasks by a chosen key field, and fills one key
	/// list per kind of change.
	/// </summary>
	public class ScheduleCompareToolSAL
	{
		#region Members
		/// <summary>
		/// The two project items are loaded by SALFactory.GetProject only inside Calculate, so each
		/// call reads them afresh.
		/// </summary>
		private SPAInternal.Objects.ProjectSetItem project1;
		private SPAInternal.Objects.ProjectSetItem project2;
		/// <summary>
		/// Each project has its own key field, so two tasks match only when both chosen fields give
		/// equal values of the same runtime type.
		/// </summary>
		private CriteriaFieldType p1UniqueFieldType;
		private CriteriaFieldType p2UniqueFieldType;
		private DateTime file2AccessDate;
		private SPAInternal.SPLog log;
		/// <summary>
		/// Null until the first Calculate call, then cleared in place at the start of every call.
		/// </summary>
		public List<string> Messages;
		/// <summary>
		/// Holds a percent value that is cast to int when posted, so fractional steps show only
		/// once they cross a whole number.
		/// </summary>
		public double AmountCompleted { get; set; } // Progress.

		/// <summary>
		/// May be null; PostProgress checks for that before every report.
		/// </summary>
		private BackgroundWorkerEx backgroundWorker;
		#endregion

		#region Properties

		/// <summary>
		/// Set only after both projects load; the second header's StatusDate drives the due and
		/// early checks in Calculate.
		/// </summary>
		public sal.ProjectHeader Project1Information { get; set; }
		public sal.ProjectHeader Project2Information { get; set; }

		/// <summary>
		/// Keyed by the value GetUniqueFieldTypeValue returns for each project's own key field
		/// type; null tasks are never stored.
		/// </summary>
		public Dictionary<Object, sal.Task> P1Tasks { get; set; }
		public Dictionary<Object, sal.Task> P2Tasks { get; set; }

		/// <summary>
		/// AddedTasks holds second-project tasks whose key is missing from P1Tasks, and
		/// RemovedTasks holds first-project tasks whose key is missing from P2Tasks.
		/// </summary>
		public Dictionary<Object, sal.Task> AddedTasks { get; set; }
		public Dictionary<Object, sal.Task> RemovedTasks { get; set; }

		/// <summary>
		/// Keys of matched tasks that were planned, in the first version, to start or finish by the
		/// status date but have no actual date by then in the second version.
		/// </summary>
		public List<Object> DidNotStartKeys { get; set; }
		public List<Object> DidNotFinishKeys { get; set; }

		/// <summary>
		/// Keys of matched tasks with an actual date on or before the status date in the second
		/// version while the first version planned it after the status date.
		/// </summary>
		public List<Object> ShouldNotHaveStartedKeys { get; set; }
		public List<Object> ShouldNotHaveFinishedKeys { get; set; }

		/// <summary>
		/// The change lists hold first-project keys of matched tasks only; each key is added at
		/// most once per list for each Calculate call.
		/// </summary>
		public List<Object> StartChangedKeys { get; set; }
        public List<Object> FinishChangedKeys { get; set; }
        public List<Object> DurationChangedKeys { get; set; }

		/// <summary>
		/// ResourceChanges is set from task assignments and WorkHourChanges from the Work field.
		/// </summary>
		public List<Object> ResourceChanges { get; set; }
		public List<Object> WorkHourChanges { get; set; }

		/// <summary>
		/// Each baseline list flags a matched task whose baseline value differs between the two
		/// versions.
		/// </summary>
		public List<Object> BaselineStartChanges { get; set; }
		public List<Object> BaselineFinishChanges { get; set; }
		public List<Object> BaselineCostChanges { get; set; }
		public List<Object> BaselineDurationChanges { get; set; }

        /// <summary>
        /// Link lists flag a matched task whose predecessor or successor links were removed, or
        /// whose link set exists on one side only.
        /// </summary>
        public List<Object> PredecessorChanges { get; set; }
        public List<Object> SuccessorChanges { get; set; }

        /// <summary>
        /// Actual date lists flag any difference, including an actual date that is present in one
        /// version only.
        /// </summary>
        public List<Object> ActualStartChanges { get; set; }
        public List<Object> ActualFinishChanges { get; set; }
		#endregion

		#region Lifecycle
		/// <summary>
		/// Nothing is loaded or compared here; the worker may be null, and Calculate does all the
		/// work.
		/// </summary>
		public ScheduleCompareToolSAL(ProjectSetItem project1, ProjectSetItem project2, 
										CriteriaFieldType p1UniqueFieldType, 
										CriteriaFieldType p2UniqueFieldType, 
										BackgroundWorkerEx worker)
		{
			this.project1 = project1;
			this.project2 = project2;
			this.p1UniqueFieldType = p1UniqueFieldType;
			this.p2UniqueFieldType = p2UniqueFieldType;
			// The log writes to schedulecompare.log in the application data folder.
			log = new SPLog(Globals.AppDataFolder, "schedulecompare.log", LogType.LOG_ONLY_WHEN_TRACE_ON, true);
			backgroundWorker = worker;
		}

		/// <summary>
		/// Sends the percentage and status text to the worker when one was given.
		/// </summary>
		private void PostProgress(int percentage, string status)
		{
			// A null worker is allowed; progress is then only tracked in AmountCompleted.
			if (backgroundWorker != null)
			{
				backgroundWorker.ReportProgress(percentage, status);
			}
		}
		#endregion

		/// <summary>
		/// Empty after a successful Calculate; otherwise holds the formatted exception text or the
		/// duplicate key message.
		/// </summary>
		public string LastError { get; set; }
		/// <summary>
		/// Does not check for empty projects.
		/// </summary>
		public bool Calculate()
		{
			// On failure LastError carries the reason and the method returns false with the result
			// collections partly filled.
			LastError = "";
			// Reinitialize the collection objects.
			if (P1Tasks != null)
			{
				// Clearing in place keeps any reference a caller holds to the old collection, but
				// that collection is emptied; the else branches run only on the first call.
				P1Tasks.Clear();
			}
			else
			{
				P1Tasks = new Dictionary<object, sal.Task>();
			}

			if (P2Tasks != null)
			{
				P2Tasks.Clear();
			}
			else
			{
				P2Tasks = new Dictionary<object, sal.Task>();
			}

			// Messages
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
				AddedTasks = new Dictionary<object, sal.Task>();
			}

			if (RemovedTasks != null)
			{
				RemovedTasks.Clear();
			}
			else
			{
				RemovedTasks = new Dictionary<object, sal.Task>();
			}

			if (DidNotStartKeys != null)
			{
				DidNotStartKeys.Clear();
			}
			else
			{
				DidNotStartKeys = new List<Object>();
			}

			if (DidNotFinishKeys != null)
			{
				DidNotFinishKeys.Clear();
			}
			else
			{
				DidNotFinishKeys = new List<Object>();
			}

			if (ShouldNotHaveStartedKeys != null)
			{
				ShouldNotHaveStartedKeys.Clear();
			}
			else
			{
				ShouldNotHaveStartedKeys = new List<Object>();
			}

			if (ShouldNotHaveFinishedKeys != null)
			{
				ShouldNotHaveFinishedKeys.Clear();
			}
			else
			{
				ShouldNotHaveFinishedKeys = new List<Object>();
			}

			if (StartChangedKeys != null)
			{
				StartChangedKeys.Clear();
			}
			else
			{
				StartChangedKeys = new List<Object>();
			}

            if (FinishChangedKeys != null)
            {
                FinishChangedKeys.Clear();
            }
            else
            {
                FinishChangedKeys = new List<Object>();
            }

            if (DurationChangedKeys != null)
            {
                DurationChangedKeys.Clear();
            }
            else
            {
                DurationChangedKeys = new List<Object>();
            }

			if (ResourceChanges != null)
			{
				ResourceChanges.Clear();
			}
			else
			{
				ResourceChanges = new List<Object>();
			}

			if (WorkHourChanges != null)
			{
				WorkHourChanges.Clear();
			}
			else
			{
				WorkHourChanges = new List<Object>();
			}

			if (BaselineStartChanges != null)
			{
				BaselineStartChanges.Clear();
			}
			else
			{
				BaselineStartChanges = new List<Object>();
			}

			if (BaselineFinishChanges != null)
			{
				BaselineFinishChanges.Clear();
			}
			else
			{
				BaselineFinishChanges = new List<Object>();
			}

			if (BaselineCostChanges != null)
			{
				BaselineCostChanges.Clear();
			}
			else
			{
				BaselineCostChanges = new List<Object>();
			}

			if (BaselineDurationChanges != null)
			{
				BaselineDurationChanges.Clear();
			}
            else
            {
                BaselineDurationChanges = new List<Object>();
            }

            if (PredecessorChanges != null)
            {
                PredecessorChanges.Clear();
            }
            else
            {
                PredecessorChanges = new List<Object>();
            }

            if (SuccessorChanges != null)
            {
                SuccessorChanges.Clear();
            }
            else
            {
                SuccessorChanges = new List<Object>();
            }

            if (ActualStartChanges != null)
            {
                ActualStartChanges.Clear();
            }
            else
            {
                ActualStartChanges = new List<Object>();
            }

            if (ActualFinishChanges != null)
            {
                ActualFinishChanges.Clear();
            }
            else
            {
                ActualFinishChanges = new List<Object>();
            }

            // Progress runs 10 after reset, 20 and 30 after keying, 40 after added tasks, then up
            // to about 90 across the matched-task loop.
            AmountCompleted = 10;
			// The status text is empty for every step inside Calculate.
			PostProgress((int)AmountCompleted, "");

			SALFactory factory = new SALFactory();
			sal.Project sal1 = null;
			sal.Project sal2 = null;
            try
            {
                // If the first load throws, the second project is not loaded, and every result
                // collection stays empty after the reset above.
                sal1 = factory.GetProject(project1);
                sal2 = factory.GetProject(project2);
            }
            catch (Exception ex)
            {
                // The exception is turned into text and not rethrown, so the caller must check the
                // return value and LastError.
                LastError = ex.ToFormattedExceptionString();
                return false;
            }
            // Reached only if both loads succeeded; an exception while loading stops the
            // comparison before any task is keyed.
            Project1Information = sal1.Header;
            // Project2Information must be set before step 3, which reads its StatusDate for every
            // matched task.
            Project2Information = sal2.Header;

			#region Step1 Populate the Key Dictionaries

			// project 1
			foreach (var task in sal1.Tasks)
			{
                // A null task is neither keyed nor compared, so it never appears in any result.
                if (task == null)
                {
                    continue;
                }
				// A repeated key value would make matching ambiguous, so the whole comparison
				// stops rather than keeping one of the duplicates.
				if (P1Tasks.ContainsKey(GetUniqueFieldTypeValue(p1UniqueFieldType, task)))
				{
					// The message names the later task that repeats an existing key; P1Tasks keeps
					// the tasks keyed before it.
					LastError = string.Format("Key field for task: {0}, UID: {1} already exists.  Cannot continue comparison.", task.Name, task.UniqueID);
					return false;
				}
				// The key is computed a second time here, so GetUniqueFieldTypeValue must return
				// the same value on both calls.
				P1Tasks.Add(GetUniqueFieldTypeValue(p1UniqueFieldType, task), task);
			}
			// Progress is posted once per project, not once per task, while the projects are
			// keyed.
			AmountCompleted = 20;
			PostProgress((int)AmountCompleted, "");
			// project 2
			foreach (var task in sal2.Tasks)
			{
                if (task == null)
                {
                    continue;
                }
				// The second project is keyed with its own field type, under the same duplicate
				// rule as the first.
				if (P2Tasks.ContainsKey(GetUniqueFieldTypeValue(p2UniqueFieldType, task)))
				{
					LastError = string.Format("Key field for task: {0}, UID: {1} already exists.  Cannot continue comparison.", task.Name, task.UniqueID);
					return false;
				}
				P2Tasks.Add(GetUniqueFieldTypeValue(p2UniqueFieldType, task), task);
			}

			AmountCompleted = 30;
			PostProgress((int)AmountCompleted, "");

			#endregion
			
			#region Step 2 Determine Added Tasks
			// Added tasks are keys found only in the second project; matching is by key value
			// alone, not by task name.
			foreach (var pair in P2Tasks)
			{
				// Boxed keys match only through Equals on the same runtime type, so a key field
				// that gives a number in one project and text in the other matches nothing.
				if (!P1Tasks.ContainsKey(pair.Key))
				{
					AddedTasks.Add(pair.Key, pair.Value);
				}
			}

			// Removed tasks are found in step 3, alongside the field comparison of matched tasks.
			AmountCompleted = 40;
			PostProgress((int)AmountCompleted, "");
			#endregion

			#region Step 3 Compare The Tasks That Exist

			// Each first-project task adds an equal share of 50 points. With 200 tasks that is
			// 0.25 each, reaching 90. With no tasks the division gives infinity, but the loop
			// never runs. Rounding to two places lets the total drift a little from 90.
			double add = Math.Round(50.0 / P1Tasks.Count, 2);

			foreach (var pair in P1Tasks)
			{
				// A key missing from the second project is recorded as removed and gets no field
				// comparison.
				if (!P2Tasks.ContainsKey(pair.Key))
				{
					RemovedTasks.Add(pair.Key, pair.Value);
				}
				else
				{
					#region Compare Tasks

					// A missing status date becomes MinValue, so no planned date counts as due and
					// the due, early-start and early-finish checks never fire.
					DateTime statusDate = Project2Information.StatusDate != null ? Project2Information.StatusDate.Value : DateTime.MinValue;
					
					// Missing dates become MinValue and missing numbers 0.0, so a value missing in
					// both versions counts as unchanged, while missing in one version counts as a
					// change.
					DateTime p1Start = pair.Value.StartDate != null ? pair.Value.StartDate.Value : DateTime.MinValue;
					// Every second-version value is read through P2Tasks[pair.Key], which is safe
					// here because the else branch runs only when that key exists.
					DateTime p2Start = P2Tasks[pair.Key].StartDate != null ? P2Tasks[pair.Key].StartDate.Value : DateTime.MinValue;

					DateTime p1ActualStart = pair.Value.ActualStartDate != null ? pair.Value.ActualStartDate.Value : DateTime.MinValue;
					DateTime p2ActualStart = P2Tasks[pair.Key].ActualStartDate != null ? P2Tasks[pair.Key].ActualStartDate.Value : DateTime.MinValue;

					DateTime p1Finish = pair.Value.FinishDate != null ? pair.Value.FinishDate.Value : DateTime.MinValue;
					DateTime p2Finish = P2Tasks[pair.Key].FinishDate != null ? P2Tasks[pair.Key].FinishDate.Value : DateTime.MinValue;

					DateTime p1ActualFinish = pair.Value.ActualFinishDate != null ? pair.Value.ActualFinishDate.Value : DateTime.MinValue;
					DateTime p2ActualFinish = P2Tasks[pair.Key].ActualFinishDate != null ? P2Tasks[pair.Key].ActualFinishDate.Value : DateTime.MinValue;

					// Duration and Work hold a wrapped value whose own Value is the number
					// compared, so the comparison is numeric only.
					double p1Duration = pair.Value.Duration != null ? pair.Value.Duration.Value.Value : 0.0;
					double p2Duration = P2Tasks[pair.Key].Duration != null ? P2Tasks[pair.Key].Duration.Value.Value : 0.0;

					// Assignments stay as sets and become null when absent, so the resource check
					// can tell a missing set from an empty one.
					sal.Set<sal.Assignment> p1Assignments = pair.Value.Assignments != null ? pair.Value.Assignments.Value : null;
					sal.Set<sal.Assignment> p2Assignments = P2Tasks[pair.Key].Assignments != null ? P2Tasks[pair.Key].Assignments.Value : null;

					double p1Work = pair.Value.Work != null ? pair.Value.Work.Value.Value : 0.0;
					double p2Work = P2Tasks[pair.Key].Work != null ? P2Tasks[pair.Key].Work.Value.Value : 0.0;

					DateTime p1BaselineStart = pair.Value.BaselineStartDate != null ? pair.Value.BaselineStartDate.Value : DateTime.MinValue;
					DateTime p2BaselineStart = P2Tasks[pair.Key].BaselineStartDate != null ? P2Tasks[pair.Key].BaselineStartDate.Value : DateTime.MinValue;

					DateTime p1BaselineFinish = pair.Value.BaselineFinishDate != null ? pair.Value.BaselineFinishDate.Value : DateTime.MinValue;
					DateTime p2BaselineFinish = P2Tasks[pair.Key].BaselineFinishDate != null ? P2Tasks[pair.Key].BaselineFinishDate.Value : DateTime.MinValue;

					// BaselineCost is compared as a number; a missing cost reads as 0.0, so it
					// equals an explicit cost of zero.
					double p1BaselineCost = pair.Value.BaselineCost != null ? pair.Value.BaselineCost.Value : 0.0;
					double p2BaselineCost = P2Tasks[pair.Key].BaselineCost != null ? P2Tasks[pair.Key].BaselineCost.Value : 0.0;

					double p1BaselineDuration = pair.Value.BaselineDuration != null ? pair.Value.BaselineDuration.Value.Value : 0.0;
					double p2BaselineDuration = P2Tasks[pair.Key].BaselineDuration != null ? P2Tasks[pair.Key].BaselineDuration.Value.Value : 0.0;


					// Did Not Start
					if (p1Start != DateTime.MinValue && p1Start <= statusDate)
					{
						// For example, with status day 10 and a planned start on day 5, the key is
						// listed when the second version has no actual start, and also when its
						// actual start falls on day 12.
						if (p2ActualStart == DateTime.MinValue || p2ActualStart > statusDate)
						{
							DidNotStartKeys.Add(pair.Key);
						}
					}

					// Did Not Finish
					if (p1Finish != DateTime.MinValue && p1Finish <= statusDate)
					{
						// The same rule as for starts, using planned and actual finish dates.
						if (p2ActualFinish == DateTime.MinValue || p2ActualFinish > statusDate)
						{
							DidNotFinishKeys.Add(pair.Key);
						}
					}

					// Started earlier than planned
					if (p2ActualStart != DateTime.MinValue && p2ActualStart <= statusDate && p1Start > statusDate)
					{
						// A missing planned start is MinValue and never later than the status
						// date, so a task with no planned start is never flagged here.
						ShouldNotHaveStartedKeys.Add(pair.Key);
					}

					// Finished earlier than planned
					if (p2ActualFinish != DateTime.MinValue && p2ActualFinish <= statusDate && p1Finish > statusDate)
					{
						// The same rule as for starts, using finish dates.
						ShouldNotHaveFinishedKeys.Add(pair.Key);
					}

					// Start changed
					if (p1Start != p2Start)
					{
						// DateTime equality includes the time of day, so a shift of a minute
						// counts as a change.
						StartChangedKeys.Add(pair.Key);
					}

					// Finish changed
					if (p1Finish != p2Finish)
					{
						FinishChangedKeys.Add(pair.Key);
					}

                    // Duration changed
                    if (p1Duration != p2Duration)
                    {
                        // The doubles are compared exactly, so any difference in the stored amount
                        // is flagged.
                        DurationChangedKeys.Add(pair.Key);
                    }

					// Resource Changed
					if ((p1Assignments == null || p2Assignments == null) ? ((p1Assignments == null) != (p2Assignments == null)) : 
						(p1Assignments.Except(p2Assignments).Count() > 0))
					{
						// If exactly one side has no assignment set, the task is flagged. When
						// both exist, only assignments in the first set but not the second, by the
						// assignment type's default equality, count, so assignments added in the
						// second version alone are not flagged.
						ResourceChanges.Add(pair.Key);
					}

					// Work Changed
					if (p1Work != p2Work)
					{
						// Missing work reads as 0.0, so no value in one version and zero in the
						// other count as unchanged.
						WorkHourChanges.Add(pair.Key);
					}

					// Baseline Start Changed
					if (p1BaselineStart != p2BaselineStart)
					{
						// Baseline dates follow the same MinValue rule, so a baseline set in only
						// one version is flagged.
						BaselineStartChanges.Add(pair.Key);
					}

					// Baseline Finish Changed
					if (p1BaselineFinish != p2BaselineFinish)
					{
						// Differences in time of day count here as well.
						BaselineFinishChanges.Add(pair.Key);
					}

					// Baseline Cost Changed
					if (p1BaselineCost != p2BaselineCost)
					{
						// An exact comparison of the two baseline cost doubles.
						BaselineCostChanges.Add(pair.Key);
					}

					// Baseline Duration Changed
					if (p1BaselineDuration != p2BaselineDuration)
					{
						// The wrapped number is compared, as for Duration.
						BaselineDurationChanges.Add(pair.Key);
					}

                    // Predecessor Changed
                    if (pair.Value.Predecessors != null && P2Tasks[pair.Key].Predecessors != null)
                    {
                        // Links are compared by the UniqueID of the linked task. As with
                        // resources, only links missing from the second version count, not newly
                        // added ones.
                        var hs1 = pair.Value.Predecessors.Value.Select(t => t.Task.Value.UniqueID.Value).ToList();
                        // Except works on distinct values, so order and duplicates are ignored.
                        // For example, first [4, 7] and second [7, 9] leave {4}, so the task is
                        // flagged, while first [4] and second [4, 9] leave nothing.
                        var hs2 = P2Tasks[pair.Key].Predecessors.Value.Select(t => t.Task.Value.UniqueID.Value).ToList();

                        if (hs1.Except(hs2).Count() > 0)
                        {
                            // This block needs both sets present and the next needs at least one
                            // missing, so a key is added at most once.
                            PredecessorChanges.Add(pair.Key);
                        }
                    }

                    // When a side has no link set, a change is flagged only if the other side has
                    // one.
                    if(pair.Value.Predecessors == null || P2Tasks[pair.Key].Predecessors == null)
                    {
                        // These are reference comparisons of the wrappers, so they differ only
                        // when exactly one side is null; when both are null nothing is added.
                        if(pair.Value.Predecessors != P2Tasks[pair.Key].Predecessors)
                        {
                            PredecessorChanges.Add(pair.Key);
                        }
                    }

                    // Successor Changed
                    if (pair.Value.Successors != null && P2Tasks[pair.Key].Successors != null)
                    {
                        // Successors use the same UniqueID set difference as predecessors.
                        var hs1 = pair.Value.Successors.Value.Select(t => t.Task.Value.UniqueID.Value).ToList();
                        var hs2 = P2Tasks[pair.Key].Successors.Value.Select(t => t.Task.Value.UniqueID.Value).ToList();

                        if (hs1.Except(hs2).Count() > 0)
                        {
                            // Only successors missing from the second version trigger this.
                            SuccessorChanges.Add(pair.Key);
                        }
                    }

                    // The null case for successors follows the predecessor rule above.
                    if (pair.Value.Successors == null || P2Tasks[pair.Key].Successors == null)
                    {
                        if (pair.Value.Successors != P2Tasks[pair.Key].Successors)
                        {
                            // At most one of the two successor blocks can add the key.
                            SuccessorChanges.Add(pair.Key);
                        }
                    }

                    // Actual Start Changed
                    if (p1ActualStart != p2ActualStart)
                    {
                        // A missing actual start is MinValue, so gaining or losing an actual start
                        // counts as a change.
                        ActualStartChanges.Add(pair.Key);
                    }

                    // Actual Fnish Changed
                    if (p1ActualFinish != p2ActualFinish)
                    {
                        // A missing actual finish is MinValue as well, so gaining or losing one
                        // counts as a change.
                        ActualFinishChanges.Add(pair.Key);
                    }

					#endregion
				}

				// Counted for removed and matched tasks alike, so the progress steps stay even.
				AmountCompleted += add;
				// The int cast truncates, so 40.25 and 40.5 both post as 40.
				PostProgress((int)AmountCompleted, "");
			}
			#endregion

			// Reached only when no duplicate key or load failure occurred; every result list is
			// then complete.
			return true;
		}

		/// <summary>
		/// Posts the current AmountCompleted with the event's status text without changing the
		/// progress value.
		/// </summary>
		private void TaskExtractionUpdate(object sender, TaskExtractionArgs e)
		{
			if (e.TaskExtracted)
			{
				// Events with TaskExtracted false post nothing.
				PostProgress((int)AmountCompleted, e.StatusText);
			}
		}

		/// <summary>
		/// Reads the key value from the chosen custom field or UniqueID. Any type not listed falls
		/// back to UniqueID. The values are boxed, so dictionary lookups compare by value; a number
		/// key and a text key never match each other.
		/// </summary>
		public Object GetUniqueFieldTypeValue(CriteriaFieldType uniqueFieldType, sal.Task task)
		{
			// The dictionary lookups in Calculate throw ArgumentNullException for a null key, so
			// the chosen field must yield a value for every task.
			Object value = null;
			switch (uniqueFieldType)
			{
				case CriteriaFieldType.UNIQUE_ID:
					// UniqueID is used both when it is chosen and as the fallback.
					value = task.UniqueID.Value;
					break;
				case CriteriaFieldType.NUMBER1:
					// The number cases box the field's Value, so keys compare by numeric value and
					// runtime type.
					value = task.Number1.Value;
					break;
				case CriteriaFieldType.NUMBER10:
					value = task.Number10.Value;
					break;
				case CriteriaFieldType.NUMBER11:
					value = task.Number11.Value;
					break;
				case CriteriaFieldType.NUMBER12:
					value = task.Number12.Value;
					break;
				case CriteriaFieldType.NUMBER13:
					value = task.Number13.Value;
					break;
				case CriteriaFieldType.NUMBER14:
					value = task.Number14.Value;
					break;
				case CriteriaFieldType.NUMBER15:
					value = task.Number15.Value;
					break;
				case CriteriaFieldType.NUMBER16:
					value = task.Number16.Value;
					break;
				case CriteriaFieldType.NUMBER17:
					value = task.Number17.Value;
					break;
				case CriteriaFieldType.NUMBER18:
					value = task.Number18.Value;
					break;
				case CriteriaFieldType.NUMBER19:
					value = task.Number19.Value;
					break;
				case CriteriaFieldType.NUMBER2:
					value = task.Number2.Value;
					break;
				case CriteriaFieldType.NUMBER20:
					value = task.Number20.Value;
					break;
				case CriteriaFieldType.NUMBER3:
					value = task.Number3.Value;
					break;
				case CriteriaFieldType.NUMBER4:
					value = task.Number4.Value;
					break;
				case CriteriaFieldType.NUMBER5:
					value = task.Number5.Value;
					break;
				case CriteriaFieldType.NUMBER6:
					value = task.Number6.Value;
					break;
				case CriteriaFieldType.NUMBER7:
					value = task.Number7.Value;
					break;
				case CriteriaFieldType.NUMBER8:
					value = task.Number8.Value;
					break;
				case CriteriaFieldType.NUMBER9:
					value = task.Number9.Value;
					break;
				case CriteriaFieldType.TEXT1:
					// The text cases box the field's Value, so keys compare by string value.
					value = task.Text1.Value;
					break;
				case CriteriaFieldType.TEXT10:
					value = task.Text10.Value;
					break;
				case CriteriaFieldType.TEXT11:
					value = task.Text11.Value;
					break;
				case CriteriaFieldType.TEXT12:
					value = task.Text12.Value;
					break;
				case CriteriaFieldType.TEXT13:
					value = task.Text13.Value;
					break;
				case CriteriaFieldType.TEXT14:
					value = task.Text14.Value;
					break;
				case CriteriaFieldType.TEXT15:
					value = task.Text15.Value;
					break;
				case CriteriaFieldType.TEXT16:
					value = task.Text16.Value;
					break;
				case CriteriaFieldType.TEXT17:
					value = task.Text17.Value;
					break;
				case CriteriaFieldType.TEXT18:
					value = task.Text18.Value;
					break;
				case CriteriaFieldType.TEXT19:
					value = task.Text19.Value;
					break;
				case CriteriaFieldType.TEXT2:
					value = task.Text2.Value;
					break;
				case CriteriaFieldType.TEXT20:
					value = task.Text20.Value;
					break;
				case CriteriaFieldType.TEXT21:
					value = task.Text21.Value;
					break;
				case CriteriaFieldType.TEXT22:
					value = task.Text22.Value;
					break;
				case CriteriaFieldType.TEXT23:
					value = task.Text23.Value;
					break;
				case CriteriaFieldType.TEXT24:
					value = task.Text24.Value;
					break;
				case CriteriaFieldType.TEXT25:
					value = task.Text25.Value;
					break;
				case CriteriaFieldType.TEXT26:
					value = task.Text26.Value;
					break;
				case CriteriaFieldType.TEXT27:
					value = task.Text27.Value;
					break;
				case CriteriaFieldType.TEXT28:
					value = task.Text28.Value;
					break;
				case CriteriaFieldType.TEXT29:
					value = task.Text29.Value;
					break;
				case CriteriaFieldType.TEXT3:
					value = task.Text3.Value;
					break;
				case CriteriaFieldType.TEXT30:
					value = task.Text30.Value;
					break;
				case CriteriaFieldType.TEXT4:
					value = task.Text4.Value;
					break;
				case CriteriaFieldType.TEXT5:
					value = task.Text5.Value;
					break;
				case CriteriaFieldType.TEXT6:
					value = task.Text6.Value;
					break;
				case CriteriaFieldType.TEXT7:
					value = task.Text7.Value;
					break;
				case CriteriaFieldType.TEXT8:
					value = task.Text8.Value;
					break;
				case CriteriaFieldType.TEXT9:
					value = task.Text9.Value;
					break;
				default:
					// Any type not listed above, including unrelated criteria types, keys by
					// UniqueID.
					value = task.UniqueID.Value;
					break;
			}
			// The same task and field type give the same value, which Calculate relies on when it
			// computes each key twice.
			return value;
		}
	}
}
