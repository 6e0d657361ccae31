/*
 * Flags active tasks whose EV Method text is exactly "50/50" and whose duration is more than 25
 * days. PerformCalculation resets earlier results and resolves three field definitions from the
 * inputs list. For each active task it reads the EV Method field and both performance import
 * flags, then applies the method-and-duration test. Matches raise matchCount and add the task's
 * UniqueID to markedTasks, and every active task raises totalCount. A null in any of the three
 * fields stops the run with a message in lastError, and a thrown exception is caught and reported
 * the same way. The getters expose the counts and the list afterwards.
 */
using System.Collections.Generic;
using SPACommon;

namespace MIVEVAN
{
	public class EVMethod5 : ISPACriteria
	{
		private int matchCount;
		private int totalCount;
		private float score;
		private string lastError = "";
		/// <summary>
		/// UniqueIDs of matching tasks in visiting order; duplicates in the input list produce
		/// duplicate entries.
		/// </summary>
		private List<string> markedTasks = new List<string>();
		/// <summary>
		/// Index 0 must be the EV Method field and indexes 1 and 2 the two flags. These lookups run
		/// outside the try block, so a list from SetInputs with fewer than three entries throws to
		/// the caller.
		/// </summary>
		private List<CriteriaInput> inputs = new List<CriteriaInput>();

		public EVMethod5()
		{
			inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Outline3));
			inputs.Add(new CriteriaInput("Performance Import Flag 1", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag17));
			inputs.Add(new CriteriaInput("Performance Import Flag 2", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag18));
		}

		public string CriteriaName()
		{
			return "MPM - EV Method = 50/50 and Baseline Duration > 25 Days";
		}

		public string Author()
		{
			return Globals.Author;
		}

		public string Description()
		{
			return "Review the task and determine if another approved EV Method would more accurately represent performance.";
		}

		public string Version()
		{
			return Globals.Version;
		}

		public string id()
		{
			return "{FF6EB9AE-35A7-4eac-B930-5580767C6CA2}";
		}

		public string LastError()
		{
			return lastError;
		}

		public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
		{
			var def = CriteriaUtils.GetFieldDefinition(inputs[0]);
			var def1 = CriteriaUtils.GetFieldDefinition(inputs[1]);
			var def2 = CriteriaUtils.GetFieldDefinition(inputs[2]);
			CriteriaUtils belrovelUtilities = new CriteriaUtils();
			bool success = true;
			string EVMValue;

			// Must run before the loop so counts and marked tasks from a previous calculation are
			// discarded.
			Reset();

			try
			{
				// Iterate through all tasks in the project.
				foreach (IBelrovelTask task in tasks)
				{
					// Make sure the task is active and is not null.
					if (!task.IsNullOrInactive())
					{
						EVMValue = "";

						object val = projectInformation.TaskProvider.GetFieldValue(def, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for EV Method field.  Task name: " + task.Name;
							// Stopping here leaves the partial counts from the tasks already
							// handled.
							return false;
						}
						EVMValue = System.Convert.ToString(val);

						// A null in either flag field also ends the run, and a flag value that
						// Convert.ToBoolean cannot convert throws into the catch below.
						val = projectInformation.TaskProvider.GetFieldValue(def1, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Flag 1 field.  Task name: " + task.Name;
							return false;
						}
						bool flag1 = System.Convert.ToBoolean(val);

						val = projectInformation.TaskProvider.GetFieldValue(def2, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Flag 2 field.  Task name: " + task.Name;
							return false;
						}
						bool flag2 = System.Convert.ToBoolean(val);

						// The string test is ordinal and case-sensitive, so "50/50 " or "50-50"
						// does not match. Because of short-circuit evaluation, DurationValueIn is
						// only called for 50/50 tasks; it converts the task's duration to days
						// using projectInformation.DayDuration. For example, a 50/50 task of 26
						// days matches, but one of exactly 25 days does not.
						if (EVMValue == "50/50" && belrovelUtilities.DurationValueIn(DurationUnits.Days, task, projectInformation.DayDuration, true) > 25)
						{
							matchCount++;
							markedTasks.Add(task.UniqueID);
						}

						totalCount++;
					}
				}
			}
			catch (System.Exception e)
			{
				lastError = e.Message;
				success = false;
			}
			return success;
		}

		// Gets the current score based on the current EVM Criteria.
		public float GetScore()
		{
			// Returns the match count itself: 4 flagged tasks out of 100 gives a score of 4.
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
			// Returns the live list, which the next Reset clears.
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
			// Keeps the caller's list by reference; null is ignored and leaves the current inputs.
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
