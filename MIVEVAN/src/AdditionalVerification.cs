/*
 * Scores a task list by counting the non-summary tasks whose two configured flag fields are both
 * true. PerformCalculation first calls Reset, then resolves the two field definitions from the
 * inputs list and walks every active task. For each task it reads both flags, adds to totalCount,
 * and for a match adds to matchCount and records the task's UniqueID. GetScore, GetMatched,
 * GetTotal and GetMarkedTasks report those results, so their values only mean something after a
 * calculation. A null field value stops the run with a task-specific message in lastError, and a
 * thrown exception is caught and reported through lastError.
 */
using System.Collections.Generic;
using SPACommon;

namespace MIVEVAN
{
	public class AdditionalVerification : ISPACriteria
	{
		private int matchCount;
		private int totalCount;
		private float score;
		private string lastError = "";
		/// <summary>
		/// UniqueIDs of matching tasks in the order they were visited; a task that appears twice in
		/// the input list is added twice.
		/// </summary>
		private List<string> markedTasks = new List<string>();
		/// <summary>
		/// PerformCalculation reads index 0 as the milestone flag and index 1 as the BCWP flag, so
		/// a list passed to SetInputs needs at least two entries in that order. Those lookups run
		/// before the try block, so a shorter list throws to the caller instead of being reported
		/// through lastError.
		/// </summary>
		private List<CriteriaInput> inputs = new List<CriteriaInput>();

		public AdditionalVerification()
		{
			inputs.Add(new CriteriaInput("MPM Milestone Flag", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag18));
			inputs.Add(new CriteriaInput("BCWP Entry Task Flag", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag17));
		}

		public string CriteriaName()
		{
			return "MPM - Milestone and BCWP Flags Set";
		}

		public string Author()
		{
			return Globals.Author;
		}

		public string Description()
		{
			return "Review these tasks and correct the flag coding. For Work Packages with an EV Method of Weighted Milestones with Percent Complete the MPM Milestone (Flag18) should be set to Yes. For all other EV Methods, except LOE, the MPM EV Task (Flag17) should be set to Yes.";
		}

		public string Version()
		{
			return Globals.Version;
		}

		public string id()
		{
			return "{B1AB2483-7379-4f22-9D30-2C44460BDAD6}";
		}

		public string LastError()
		{
			return lastError;
		}

		public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
		{
			var FlagsDef = CriteriaUtils.GetFieldDefinition(inputs[0]);
			var FlagsDef1 = CriteriaUtils.GetFieldDefinition(inputs[1]);
			CriteriaUtils belrovelUtilities = new CriteriaUtils();
			bool success = true;

			// Clearing here keeps results from an earlier call from mixing with this run, and
			// empties lastError before any new message is written.
			Reset();

			try
			{
				// Iterate through all tasks in the project.
				foreach (IBelrovelTask task in tasks)
				{
					// Make sure the task is active and is not null.
					if (!task.IsNullOrInactive())
					{
						bool milestoneFlag;
						bool bcwpFlag;

						object val = projectInformation.TaskProvider.GetFieldValue(FlagsDef, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Milestone Flag field.  Task name: " + task.Name;
							// Returning here leaves the counts and marked list holding only the
							// tasks handled before this one.
							return false;
						}
						milestoneFlag = System.Convert.ToBoolean(val);

						val = projectInformation.TaskProvider.GetFieldValue(FlagsDef1, task);
						if (val == null)
						{
							lastError = "Error obtaining value from BCWP Flag field.  Task name: " + task.Name;
							return false;
						}
						bcwpFlag = System.Convert.ToBoolean(val);

						// Summary tasks still add to totalCount below but can never be marked. For
						// example, a non-summary task with both flags true adds 1 to matchCount
						// and 1 to totalCount, while a summary task with the same flags adds only
						// to totalCount.
						bool b = task.Summary;

						if (!b)
						{
							if (milestoneFlag == true)
							{
								if (bcwpFlag == true)
								{
									matchCount++;
									markedTasks.Add(task.UniqueID);
								}
							}
						}

						totalCount++;
					}
				}
			}
			catch (System.Exception e)
			{
				// A value that Convert.ToBoolean cannot convert lands here; the counts keep
				// whatever was accumulated before the throw.
				lastError = e.Message;
				success = false;
			}
			return success;
		}

		// Gets the current score based on the current EVM Criteria.
		public float GetScore()
		{
			// The score is the raw match count, not a ratio to totalCount: 3 matches among 40
			// active tasks gives 3.
			return matchCount;
		}

		// Gets the number of conforming tasks.
		public int GetMatched()
		{
			return matchCount;
		}

		// Gets the total number of active tasks checked.
		public int GetTotal()
		{
			return totalCount;
		}

		public List<string> GetMarkedTasks()
		{
			// Returns the live list, which the next Reset or PerformCalculation clears.
			return markedTasks;
		}

		// Resets variables and clears all previously stored data.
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

		// Specifies if this criteria has inputs.
		public bool HasInputs()
		{
			return true;
		}

		public List<CriteriaInput> GetInputs()
		{
			return inputs;
		}

		public void SetInputs(List<CriteriaInput> inputs)
		{
			if (inputs == null)
			{
				return;
			}
			// Keeps the caller's list by reference; a null argument leaves the current inputs in
			// place.
			this.inputs = inputs;
		}

		public ScoringStructure GetDefaultScoring()
		{
			// Linear grading with Middle at 1.0 and both ends at 0.0.
			ScoringStructure scoringStructure = new ScoringStructure();
			scoringStructure.GradeType = GradingType.Linear;
			scoringStructure.Left = 0.0;
			scoringStructure.Middle = 1.0;
			scoringStructure.Right = 0.0;
			return scoringStructure;
		}

		public string AdditionalInformation()
		{
			return "";
		}

		public string HelpFile
		{
			get { return "MPMImport.html"; }
		}

		public bool IsGeneric
		{
			get { return false; }
		}

		public ScoreType CriteriaScoreType()
		{
			return ScoreType.Task;
		}

		public bool PublicCriteria
		{
			get { return true; }
		}

		public string AdditionalTableData
		{
			get { return ""; }
		}
	}
}
